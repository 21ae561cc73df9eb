// Stand-in for the Unity engine's UI (UnityEngine.UI Image, Text, RawImage, Button and
// UnityEngine.Events UnityEvent): only the members the game's scripts call, plus the press that the
// host in example/ makes.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
        public Color color;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();

        // A press reaches the listeners only when the button is shown, enabled and interactable,
        // as on a phone; else it says why not.
        public string Press()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled)
                    return "hidden";
            if (!gameObject.activeInHierarchy)
                return "hidden";
            if (!enabled)
                return "disabled";
            if (!interactable)
                return "not interactable";
            onClick.Invoke();
            return null;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(l => l());
    }
}
