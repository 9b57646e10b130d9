using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine;

/// <summary>
/// Shop entry for one webcam. Info1 is text. Info2 is an ObscuredInt, the subscribers bonus in %
/// that Youtube adds. ID and Price are obscured.
/// </summary>
[Serializable]
public class Webcam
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

    [Tooltip("Бонус к подписчикам в %")]
    public ObscuredInt Info2;

    [Space]
    [Tooltip("Цена")]
    public ObscuredInt Price;
}
