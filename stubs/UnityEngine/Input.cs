// Stand-in for Unity's Input, Touch, TouchPhase, KeyCode and TouchScreenKeyboard: what the host sends.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly Queue<Touch> queued = new Queue<Touch>();
        static readonly List<KeyCode> pressed = new List<KeyCode>();
        static Touch[] current = new Touch[0];
        static KeyCode[] down = new KeyCode[0];

        /// <summary>The touches that the host sent for this frame.</summary>
        public static Touch[] touches { get { return (Touch[])current.Clone(); } }

        public static int touchCount { get { return current.Length; } }

        /// <summary>The screen point of the host's last click.</summary>
        public static Vector3 mousePosition { get; internal set; }

        /// <summary>True in the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) { return System.Array.IndexOf(down, key) >= 0; }

        internal static void Queue(Touch touch) { queued.Enqueue(touch); }

        internal static void Press(KeyCode key) { pressed.Add(key); }

        internal static void NextFrame()
        {
            current = queued.Count > 0 ? new[] { queued.Dequeue() } : new Touch[0];
            down = pressed.ToArray();
            pressed.Clear();
        }

        internal static void Clear()
        {
            queued.Clear();
            pressed.Clear();
            current = new Touch[0];
            down = new KeyCode[0];
        }
    }

    /// <summary>The on-screen keyboard; its text, active and done follow what the host types.</summary>
    public class TouchScreenKeyboard
    {
        internal static TouchScreenKeyboard open;
        bool closing;

        public string text;
        public bool active;
        public bool done;

        public static TouchScreenKeyboard Open(string text)
        {
            open = new TouchScreenKeyboard { text = text, active = true };
            return open;
        }

        internal static bool Type(string text)
        {
            if (open == null || !open.active) return false;
            open.text = text;
            open.closing = true;
            return true;
        }

        internal static void EndFrame()
        {
            if (open == null || !open.closing) return;
            open.closing = false;
            open.active = false;
            open.done = true;
        }
    }
}
