// Unity 引擎的替身（stand-in），不是引擎本身：只有本项目调用的成员，以及引擎为它们做的事。
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        List<Component> 组件 = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            组件.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return 组件.OfType<T>().FirstOrDefault();
        }

        // 引擎按名字调用 Start、Update 等方法，公开的或私有的都行
        public void SendMessage(string methodName)
        {
            foreach (Component c in 组件)
            {
                // Components without the method are skipped silently, whereas Unity by default
                // logs an error when no component receives the message.
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> 数据 = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            数据[key] = value;
        }

        public static int GetInt(string key)
        {
            return 数据.GetValueOrDefault(key);
        }
    }

    public static class QualitySettings
    {
        static int 等级;

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            等级 = index;
        }

        public static int GetQualityLevel()
        {
            return 等级;
        }
    }

    public static class Screen
    {
        public static bool fullScreen;
        public static int width = 1920;
        public static int height = 1080;

        /// <summary>
        /// The size takes effect at once here, while in Unity the resolution changes only after the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }
}
