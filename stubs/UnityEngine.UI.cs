// Stand-in for Unity's UI (namespace UnityEngine.UI): the text and button members the game uses.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
    }
}
