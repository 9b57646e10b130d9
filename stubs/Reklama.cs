// Stand-in for the ad service: no ads are fetched or shown. An ad "shown" is printed and counted.
using UnityEngine;

public class Reklama : MonoBehaviour
{
    // 1 when the time server answered (TimeCheck sets it); ads are shown only then.
    public int CheckInternet;
    public int Shown;

    public void OpenReklamaClick()
    {
        if (CheckInternet == 1)
        {
            Shown++;
            print("Показана реклама");
        }
    }
}
