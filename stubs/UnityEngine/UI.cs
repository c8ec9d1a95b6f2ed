// Stand-in for Unity's UI components (Text, Image, Slider, Button, Toggle): only the members that
// the game's scripts use.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }

    public class Slider : Component
    {
        public float maxValue = 1;
        float current;

        // As in Unity, the value stays between 0 and maxValue.
        public float value
        {
            get { return current; }
            set { current = Math.Max(0, Math.Min(maxValue, value)); }
        }
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}
