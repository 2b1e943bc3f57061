// Stand-in for Unity UI: Graphic and the graphics the scripts use: Image, RawImage (a texture) and Text. Nothing
// is drawn: colour, texture and text are kept as state. A graphic is white at first, as in Unity.

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
    }

    public class RawImage : Graphic
    {
        public Texture2D texture;
    }

    public class Text : Graphic
    {
        public string text;
    }
}
