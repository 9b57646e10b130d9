/*
 * Holds one item's data as set in the Unity Inspector: name, icon, ID, two bonus texts, two
 * numbers and a price. [Serializable] lets Unity save it.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

[Serializable]
public class Videocarta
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
    /// Pamayt is an ObscuredFloat, so unlike the int fields it can hold fractions.
    /// </summary>
    [Space]
    [Tooltip("Видеопамять")]
    public ObscuredFloat Pamayt;

    /// <summary>
    /// Time is an ObscuredInt field.
    /// </summary>
    [Tooltip("Уменьшения прохождение игры")]
    public ObscuredInt Time;

    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
