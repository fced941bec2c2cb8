// Stand-in for the Unity engine (not Unity itself): the UI components src/ reads and writes,
// and the two namespaces it names without calling into them.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Scrollbar : MonoBehaviour { }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
}
