// Stand-in for Unity's UI components (UnityEngine.UI): plain holders of the values the scripts
// set. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount;
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class ScrollRect : Behaviour { }
}
