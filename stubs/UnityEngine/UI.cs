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

        // Why the button itself can't be pressed (hidden, disabled or not interactable), or null.
        public string Refusal() => !gameObject.activeInHierarchy ? "hidden" : !enabled ? "disabled" : !interactable ? "not interactable" : null;

        // A press reaches the listeners only when the button is pressable and its canvas is
        // enabled, as on a phone; else it says why not.
        public string Press()
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled)
                    return "hidden";
            string refusal = Refusal();
            if (refusal == null)
                onClick.Invoke();
            return refusal;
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
