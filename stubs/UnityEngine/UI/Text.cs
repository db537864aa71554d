// Stand-in for the Unity engine's UI text (not Unity itself): a component holding a string and a colour.

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = new Color(1f, 1f, 1f, 1f);
    }
}
