using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Script on every item button and game tile. The panel that makes the tile fills it in, and its
/// button hands the tile back to that panel: the hardware shop, the game shop, the game library or
/// the YouTube game list.
/// </summary>
public class GamePrefab : MonoBehaviour
{
    [Tooltip("ID предмета или игры")]
    public ObscuredInt ID;
    [Tooltip("Иконка")]
    public Image Icon;
    [Tooltip("Тексты: название, цена, характеристики")]
    public Text[] InfoBasa;
    [Tooltip("Скрипт игр на камере")]
    public GameB CameraObject;
    [Tooltip("Место кнопки в ButtonGame")]
    public int CheckButton;

    public void OpenInfo(int index)
    {
        if (index == 0)
        {
            Shop ShopS = CameraObject.GetComponent<Shop>();
            // Which panel made the tile is told by the panel it stands in.
            if (transform.parent == ShopS.ShopBuyPanel[1].transform)
            {
                ShopS.InfoID = ID;
                ShopS.InfoButtonInt = CheckButton;
                ShopS.BuyGame(0);
            }
            else if (transform.parent == CameraObject.PanelInfoGame[3].transform)
            {
                CameraObject.InfoGameID = ID;
                CameraObject.InfoButtonInt = CheckButton;
                CameraObject.BuyGame(0);
            }
            else if (transform.parent == CameraObject.YouS.YoutubeP[2].transform)
            {
                CameraObject.YouS.InfoGameID = ID;
                CameraObject.YouS.OCInfoGame(0);
            }
            else
            {
                CameraObject.InfoGameID = ID;
                CameraObject.OCInfoGame(0);
            }
        }
    }

    /// <summary>
    /// Moves the tile of the open game (GameB.InfoGameID) from the unfinished grid to the finished
    /// one. A tile already moved is not found again.
    /// </summary>
    public void Complited()
    {
        Transform Panel = CameraObject.PanelPrefab[0].transform;
        for (int i = 0; i != Panel.childCount; i++)
        {
            if (Panel.GetChild(i).GetComponent<GamePrefab>().ID == CameraObject.InfoGameID)
            {
                Panel.GetChild(i).SetParent(CameraObject.PanelPrefab[2].transform, false);
                break;
            }
        }
    }
}
