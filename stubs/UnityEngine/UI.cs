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
            set { Engine.Change(ref shown, value, gameObject.name + ": " + value); }
        }
    }

    public class Button : Behaviour
    {
        bool canTap = true;

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public bool interactable
        {
            get { return canTap; }
            set { Engine.Change(ref canTap, value, gameObject.name + (value ? " interactable" : " not interactable")); }
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => listeners.Add(call);

            public void Invoke() => listeners.ForEach(call => call());
        }
    }

    /// <summary>
    /// Starts on, as a toggle placed in the editor does.
    /// </summary>
    public class Toggle : Behaviour
    {
        bool on = true;

        public bool isOn
        {
            get { return on; }
            set { Engine.Change(ref on, value, gameObject.name + (value ? " on" : " off")); }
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
