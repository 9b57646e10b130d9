using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;


public class ShopTests
{
    [Fact]
    public void ShopLevelsComeBackFromThePrefsFile()
    {
        ObscuredPrefs.FilePath = Path.GetTempFileName();
        var shop = new GameObject().AddComponent<Shop>();
        shop.MonitorInt = 2;
        shop.ProcInt = 10;
        shop.SaveStringShop();

        ObscuredPrefs.FilePath = ObscuredPrefs.FilePath;
        var again = new GameObject().AddComponent<Shop>();
        again.gameObject.SendMessage("Awake");
        Assert.Equal(2, (int)again.MonitorInt);
        Assert.Equal(10, (int)again.ProcInt);
        Assert.Equal(0, (int)again.KlavaInt);
    }
}
