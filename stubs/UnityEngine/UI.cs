// Stand-in for Unity's UI components: a label's text and a slider's value, nothing drawn.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        float current;
        public float minValue, maxValue = 1;

        /// <summary>Kept within minValue..maxValue.</summary>
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
