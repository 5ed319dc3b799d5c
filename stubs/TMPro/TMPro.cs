// Stand-in for TextMeshPro: texts that hold their string and size, an input field, and a dropdown
// whose options and value fire their listeners as TMP does.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        public string text = "";
        public float fontSize = 36f;
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
    {
        [NonSerialized] public UnityEvent<string> onValueChanged = new UnityEvent<string>();
        string current = "";

        public string text
        {
            get => current;
            set
            {
                string v = value ?? "";
                if (v != current)
                {
                    current = v;
                    onValueChanged.Invoke(v);
                }
            }
        }
    }

    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        public List<OptionData> options = new List<OptionData>();
        [NonSerialized] public UnityEvent<int> onValueChanged = new UnityEvent<int>();
        int current;

        /// <summary>The caption shown, refreshed by RefreshShownValue and by a change of value.</summary>
        public string captionText { get; private set; } = "";

        public int value
        {
            get => current;
            set
            {
                int v = Math.Max(0, Math.Min(value, options.Count - 1));
                if (v != current)
                {
                    current = v;
                    RefreshShownValue();
                    onValueChanged.Invoke(v);
                }
            }
        }

        public void ClearOptions()
        {
            options.Clear();
            current = 0;
        }

        public void AddOptions(List<string> labels)
        {
            foreach (string label in labels)
            {
                options.Add(new OptionData(label));
            }
        }

        public void RefreshShownValue() => captionText = current < options.Count ? options[current].text : "";
    }
}
