// Stand-in for UnityEngine.UI and UnityEngine.Events: graphics that hold their colour, sprite and
// fill; controls that hold their value and fire their listeners when it changes, as Unity does.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>The listeners of an event; Instantiate gives a clone's event the original's listeners (Engine.Clone).</summary>
    public abstract class UnityEventBase
    {
        [NonSerialized] internal readonly List<Delegate> listeners = new List<Delegate>();
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    /// <summary>A button; the host wires onClick to the method the scene's button calls.</summary>
    public class Button : Selectable
    {
        [NonSerialized] public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Selectable
    {
        public float minValue;
        public float maxValue = 1f;
        [NonSerialized] public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v != current)
                {
                    current = v;
                    onValueChanged.Invoke(v);
                }
            }
        }
    }

    public class Toggle : Selectable
    {
        [NonSerialized] public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool on;

        public bool isOn
        {
            get => on;
            set
            {
                if (value != on)
                {
                    on = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
