/*
 * Holds one item's data as set in the Unity Inspector: name, icon, ID, two bonus texts, two
 * numbers and a price. [Serializable] lets Unity save it and show it in lists.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

[Serializable]
public class BlockPitania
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
    /// Pamayt is a plain int, while Info2, ID and Price use ObscuredInt.
    /// </summary>
    [Space]
    [Tooltip("Объем")]
    public int Pamayt;

    [Tooltip("Информация")]
    public ObscuredInt Info2;

    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
