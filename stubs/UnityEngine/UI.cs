// Stand-in for Unity's UI (UnityEngine.UI): Text, Image and InputField keep what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        float fill = 1;
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0f, 1f); } // held to 0..1, as Unity does
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
