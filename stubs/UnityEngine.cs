// Stand-in for the Unity engine, the host: only what SalaryCalculate and the example call.
namespace UnityEngine
{
    /// <summary>
    /// Imitates just the engine parts the example uses: components are plain objects tied to their
    /// GameObject, and key and quit state are static fields the host sets.
    /// </summary>
    public class GameObject
    {
        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            return new T { gameObject = this };
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // Set by the host each frame.
        public static KeyCode pressed;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == pressed;
        }
    }

    public static class Application
    {
        public static bool quitting;

        /// <summary>
        /// Unlike Unity, where Quit ends the player and quitting is an event, this only sets a flag
        /// that the host loop reads.
        /// </summary>
        public static void Quit()
        {
            quitting = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public string text = "";
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
