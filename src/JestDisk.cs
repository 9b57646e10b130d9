/*
 * Holds one item's data as set in the Unity Inspector: name, icon, ID, two bonus texts, a number,
 * an info string and a price. [Serializable] lets Unity save it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

[Serializable]
public class JestDisk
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
    /// Pamayt is an ObscuredInt here, while Info2 is free text.
    /// </summary>
    [Space]
    [Tooltip("Объем")]
    public ObscuredInt Pamayt;

    [Tooltip("Информация")]
    public string Info2;

    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
