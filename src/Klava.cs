/*
 * Holds one item's data as set in the Unity Inspector: name, icon, ID, two bonus texts, two info
 * strings and a price. [Serializable] lets Unity save it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

[Serializable]
public class Klava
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

    [Space]
    [Tooltip("Разрешение")]
    public string Info1;

    [Tooltip("Информация")]
    public string Info2;

    /// <summary>
    /// Price is ObscuredInt, so its value is kept encrypted in memory.
    /// </summary>
    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
