/*
 * Stand-in for the Unity engine's UI components (UnityEngine.UI) and its event system, which the
 * scripts only import.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown;

        public string text
        {
            get { return shown; }
            set
            {
                if (shown == value)
                    return;
                shown = value;
                Engine.Say(gameObject.name + ": " + value);
            }
        }
    }

    public class Button : Behaviour
    {
        bool canTap = true;

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public bool interactable
        {
            get { return canTap; }
            set
            {
                if (canTap == value)
                    return;
                canTap = value;
                Engine.Say(gameObject.name + (value ? " interactable" : " not interactable"));
            }
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => listeners.Add(call);

            public void Invoke() => listeners.ForEach(call => call());
        }
    }

    public class Toggle : Behaviour
    {
        bool on = true;

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                Engine.Say(gameObject.name + (value ? " on" : " off"));
            }
        }
    }

    public class Image : Behaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
