// A stand-in for the Unity engine: the UI components, the event system, and the namespaces that
// the scripts import without calling into.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        Image targetImage;
        public Image image { get { return targetImage ? targetImage : GetComponent<Image>(); } set { targetImage = value; } }
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        float min, max = 1, current;
        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value
        {
            get { return current; }
            set { current = value < min ? min : value > max ? max : value; }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        /// <summary>
        /// Unity gives the scene's active EventSystem, or null when there is none; this stub always
        /// gives one fixed instance whose answer comes from Host.
        /// </summary>
        public static EventSystem current { get; } = new EventSystem();
        public bool IsPointerOverGameObject() { return Host.PointerOverUI; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
