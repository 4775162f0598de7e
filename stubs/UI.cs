// Stand-in for the Unity engine's UI components: only the state that src/ sets, kept to be read back.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
