// Stand-in for Unity's UI, events and event system: Text, Image and Button as data, a click reaching a Button through IPointerClickHandler.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public struct SpriteState
    {
        public Sprite disabledSprite;
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;
        public SpriteState spriteState;

        public Image image { get { return GetComponent<Image>(); } }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Unlike Unity's Button, which reacts only to the left pointer button, this stub
            // ignores eventData.
            if (enabled && gameObject.activeInHierarchy && interactable) onClick.Invoke();
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
