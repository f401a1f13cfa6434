// Stand-in for Unity's UI package (UnityEngine.UI): the fields of its components that the game's
// scripts set and read. Not Unity; nothing is drawn, the player lists them.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Dropdown : Behaviour
    {
        public int value;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
