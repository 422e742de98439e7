// Stand-in for Unity's UI (UnityEngine.UI): not Unity itself, only the members that src/ and the
// host example call. Nothing is drawn; the host prints the texts.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount = 1f;
    }
}
