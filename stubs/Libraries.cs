// Stand-ins for the libraries that the scripts import and that no registry serves here: Unity's UI
// and events, the Standard Assets' cross-platform input, the Boo runtime's equality, and the
// UnityScript namespace. Each holds only what the scripts and the host's part call.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        /// <summary>The host's part calls this for a click on the button.</summary>
        public void Invoke()
        {
            foreach (var call in listeners.ToArray()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color disabledColor;
        public Color highlightedColor;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors;
    }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>Virtual buttons: an on-screen button sets them down and up.</summary>
    public static class CrossPlatformInputManager
    {
        static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetButton(string name)
        {
            return down.Contains(name);
        }

        public static void SetButtonDown(string name)
        {
            down.Add(name);
        }

        public static void SetButtonUp(string name)
        {
            down.Remove(name);
        }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs)
        {
            return lhs == null ? rhs == null : lhs.Equals(rhs);
        }
    }
}

// quizprocessjs2 imports this namespace and calls nothing in it.
namespace UnityScript.Lang
{
}
