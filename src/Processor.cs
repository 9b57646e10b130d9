/*
 * Holds one item's data as set in the Unity Inspector: name, icon, ID, two bonus texts, an info
 * string, a number and a price. [Serializable] lets Unity save it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

[Serializable]
public class Processor
{
    [Space]
    [Tooltip("Название предмета")]
    public string NameGame;

    [Tooltip("Иконка")]
    public Sprite Icon;

    [Space]
    [Tooltip("ID")]
    public ObscuredInt ID;

    [Space]
    [Tooltip("Bonus #1 Текст")]
    public string B1T;

    [Tooltip("Bonus #2 Текст")]
    public string B2T;

    /// <summary>
    /// Info1 is a string here, while Info2 is an ObscuredInt number.
    /// </summary>
    [Space]
    [Tooltip("Объем")]
    public string Info1;

    [Tooltip("Информация")]
    public ObscuredInt Info2;

    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
