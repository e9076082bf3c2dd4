// Stand-in for the Unity engine's UI, events and event-system types: texts, images, buttons and input fields
// that hold what the scripts set; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase
    {
        protected List<UnityAction> listeners = new List<UnityAction>();
        public void RemoveAllListeners() => listeners.Clear();

        /// <summary>The calls set in the inspector (here the host's scene builders set them): a public method of the
        /// target, with no argument or the one given. They run before the listeners that scripts add.</summary>
        public List<(Object Target, string Method, object Argument)> PersistentCalls { get; private set; } = new List<(Object, string, object)>();

        internal UnityEventBase Copy()
        {
            var c = (UnityEventBase)MemberwiseClone();
            c.listeners = new List<UnityAction>(listeners);
            c.PersistentCalls = new List<(Object, string, object)>(PersistentCalls);
            return c;
        }

        /// <summary>Runs the calls; one set with no argument takes the event's own, where the event has one.</summary>
        protected void InvokePersistent(object eventArgument = null)
        {
            foreach (var call in PersistentCalls.ToArray()) RunPersistentCall(call, eventArgument);
        }

        /// <summary>Runs one such call (the host's click runs the call of a shown button).</summary>
        public static void RunPersistentCall((Object Target, string Method, object Argument) call, object eventArgument = null)
        {
            object argument = call.Argument ?? eventArgument;
            var m = call.Target.GetType().GetMethods().First(x => x.Name == call.Method && x.GetParameters().Length == (argument == null ? 0 : 1)
                && (argument == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(argument)));
            try { m.Invoke(call.Target, argument == null ? null : new[] { argument }); }
            catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke()
        {
            InvokePersistent();
            foreach (UnityAction a in listeners.ToArray())
            {
                try { a(); }
                catch (System.Exception e) { Debug.LogException(e); }
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public class BaseEventData { }

    public enum EventTriggerType { PointerDown, PointerUp }

    /// <summary>Sends the pointer going down on or up from its object to the calls set in the inspector, with the
    /// event's data.</summary>
    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : Events.UnityEventBase
        {
            public void Invoke(BaseEventData data) => InvokePersistent(data);
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();
    }
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        float fromAlpha = 1, toAlpha = 1, fadeStart, fadeSeconds;
        bool fadeUnscaled;

        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => transform as RectTransform;

        /// <summary>Moves the drawn alpha (not color.a) to the target over the duration.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fromAlpha = CurrentAlpha;
            toAlpha = alpha;
            fadeUnscaled = ignoreTimeScale;
            fadeStart = Now;
            fadeSeconds = duration;
        }

        float Now => fadeUnscaled ? Engine.Current.unscaledTime : Engine.Current.time;

        /// <summary>The alpha the fade has reached now.</summary>
        public float CurrentAlpha => fadeSeconds <= 0 ? toAlpha : Mathf.Lerp(fromAlpha, toAlpha, (Now - fadeStart) / fadeSeconds);
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        Image img;
        public bool interactable { get; set; } = true;
        public Image image { get => img ?? (img = GetComponent<Image>()); set => img = value; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public class SubmitEvent : Events.UnityEventBase { }
        public string text { get; set; } = "";
        /// <summary>Its calls take the text that the player typed.</summary>
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();
    }
}
