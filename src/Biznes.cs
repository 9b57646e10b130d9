using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Businesses that earn while the player is away. It sits on the camera object, and TimeCheck
/// calls AFKCheckMoney once the time server has answered.
/// </summary>
public class Biznes : MonoBehaviour
{
    public TimeCheck TimeS;
    public List<Biz> BiznesCheck = new List<Biz>();
    public void AFKCheckMoney(int index)
    {
        if (index == 1)
        {
            // Only whole hours away count, from TimeCheck.ts.
            int Timerlong = TimeS.ts.Hours + TimeS.ts.Days * 24;
            for (int i = 0; i != BiznesCheck.Count; i++)
            {
                if (BiznesCheck[i].CheckBuy == 1)
                {
                    GetComponent<MainScript>().MoneyS += BiznesCheck[i].MoneyHour * Timerlong;
                }
            }
        }
    }
}
[System.Serializable]
public class Biz
{
    [Tooltip("Куплен (1) или нет (0)")]
    public ObscuredInt CheckBuy;
    [Tooltip("Заработок в час")]
    public ObscuredInt MoneyHour;
}
