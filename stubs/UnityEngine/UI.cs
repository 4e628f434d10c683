// Stand-in for the game engine's UI components and events: only the members that the scripts, the
// player and the tests call. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();

        public void AddListener(Action call) => calls.Add(call);

        public void Invoke() => calls.ForEach(call => call());
    }

    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> calls = new List<Action<T0>>();

        public void AddListener(Action<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0) => calls.ForEach(call => call(arg0));

        /// <summary>
        /// A control's value change: stores it and raises the event, only when it differs.
        /// </summary>
        internal void Change(ref T0 current, T0 value)
        {
            if (Equals(current, value))
                return;
            current = value;
            Invoke(value);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Component
    {
        string current = "";

        public UnityEvent<string> onValueChanged = new UnityEvent<string>();

        /// <summary>
        /// A change raises onValueChanged.
        /// </summary>
        public string text
        {
            get => current;
            set => onValueChanged.Change(ref current, value);
        }
    }

    public class Toggle : Component
    {
        bool current;

        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        /// <summary>
        /// A change raises onValueChanged.
        /// </summary>
        public bool isOn
        {
            get => current;
            set => onValueChanged.Change(ref current, value);
        }
    }
}
