// Stand-in for UnityEngine.UI's InputField and the immediate-mode GUI text area: they keep the
// text that the start types into them and the focus.
using System;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>Returns the text as given: typing reaches the game through InputField.</summary>
        public static string TextArea(Rect position, string text) => text;
        public static string TextArea(Rect position, string text, int maxLength) =>
            text != null && text.Length > maxLength ? text.Substring(0, maxLength) : text;
    }

    public class TextEditor
    {
        public Vector2 cursorPosition;
        public void MoveCursorToPosition(Vector2 p) => cursorPosition = p;
    }

    public static class GUIUtility
    {
        public static int keyboardControl;
        static readonly System.Collections.Generic.Dictionary<(Type, int), object> states = new System.Collections.Generic.Dictionary<(Type, int), object>();
        public static object GetStateObject(Type t, int controlId) =>
            states.TryGetValue((t, controlId), out var o) ? o : states[(t, controlId)] = Activator.CreateInstance(t);
    }

    public class TouchScreenKeyboard
    {
        public static bool hideInput;
    }
}

namespace UnityEngine.UI
{
    public class InputField : Behaviour
    {
        public string text = "";
        public bool isFocused { get; private set; }
        public int caretPosition;
        public void ActivateInputField() => isFocused = true;
        public void DeactivateInputField() => isFocused = false;
        public void MoveTextEnd(bool shift) => caretPosition = text.Length;
        public bool IsActive() => enabled && gameObject.activeInHierarchy;
    }
}

// The namespace that INPUT_A and notas_constructor import; nothing in it is called.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
