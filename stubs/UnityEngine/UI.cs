// Stand-in for the Unity engine (UnityEngine.UI and UnityEngine.SceneManagement): the UI
// components' state and events, and the active scene's name.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Toggle : MonoBehaviour
    {
        [SerializeField]
        bool m_IsOn;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        /// <summary>A change raises onValueChanged, as Unity's toggle does.</summary>
        public bool isOn
        {
            get => m_IsOn;
            set
            {
                if (m_IsOn == value)
                    return;
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public struct ColorBlock
    {
        public Color highlightedColor;
        public Color pressedColor;
    }

    public class Slider : MonoBehaviour
    {
        [SerializeField]
        float m_Value;
        public float minValue;
        public float maxValue = 1;
        public ColorBlock colors;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>Kept between minValue and maxValue; a change raises onValueChanged.</summary>
        public float value
        {
            get => m_Value;
            set
            {
                value = Math.Clamp(value, minValue, maxValue);
                if (m_Value == value)
                    return;
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Image : MonoBehaviour
    {
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active_scene;

        public static Scene GetActiveScene() => active_scene;

        /// <summary>Empties the scene and names it; the host then builds the scene's objects.</summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.scene_roots.Clear();
            active_scene = new Scene { name = sceneName };
        }
    }
}
