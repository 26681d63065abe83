// Stand-in for the Unity engine (not Unity's code): events, UI components and the event-system types that the
// scripts use. Nothing is drawn: the components keep their text, colours and state, and buttons and triggers
// call their listeners when the host delivers a click or a pointer event.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent : IInstanceCopy
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }

        object IInstanceCopy.Copy(System.Func<object, object> map)
        {
            UnityEvent copy = new UnityEvent();
            // The copy keeps the listeners added with AddListener, unlike Unity's Instantiate,
            // which carries over only the persistent listeners set in the Inspector.
            copy.listeners.AddRange(listeners);
            return copy;
        }
    }

    public class UnityEvent<T0> : IInstanceCopy
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }

        object IInstanceCopy.Copy(System.Func<object, object> map)
        {
            UnityEvent<T0> copy = (UnityEvent<T0>)System.Activator.CreateInstance(GetType());
            copy.listeners.AddRange(listeners);
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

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
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>
    /// Empty in this stub, unlike Unity's Toggle, which has isOn and onValueChanged.
    /// </summary>
    public class Toggle : Selectable
    {
    }

    public class InputField : Selectable
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    using UnityEngine.Events;

    public class BaseEventData
    {
        /// <summary>
        /// Internal and parameterless here, unlike Unity, where scripts can construct it by passing
        /// an EventSystem.
        /// </summary>
        internal BaseEventData()
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        internal PointerEventData()
        {
        }
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public enum EventTriggerType
    {
        PointerEnter,
        PointerExit
    }

    public class EventTrigger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry : IInstanceCopy
        {
            public EventTriggerType eventID = EventTriggerType.PointerEnter;
            public TriggerEvent callback = new TriggerEvent();

            object IInstanceCopy.Copy(System.Func<object, object> map)
            {
                return new Entry { eventID = eventID, callback = (TriggerEvent)map(callback) };
            }
        }

        public List<Entry> triggers = new List<Entry>();

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry entry in triggers.ToArray())
            {
                if (entry.eventID == id) entry.callback.Invoke(eventData);
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            Execute(EventTriggerType.PointerEnter, eventData);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            Execute(EventTriggerType.PointerExit, eventData);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // Named by the scripts' using lines only.
    public static class SceneManager
    {
    }
}

namespace UnityEngine.Audio
{
    // Named by the scripts' using lines only.
    public class AudioMixer : Object
    {
    }
}
