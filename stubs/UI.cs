// Stand-in for UnityEngine.UI (Unity's uGUI package): graphics that the host prints, and buttons that it presses.
using System;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();

        // The handler the layout gives the button.
        public Action onClick;

        // A touch: it calls the handler only while the button is active and interactable.
        public bool Press()
        {
            if (!gameObject.activeInHierarchy || !enabled || !interactable) return false;
            onClick();
            return true;
        }
    }
}
