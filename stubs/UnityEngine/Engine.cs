// Stand-in for the Unity engine: Application, Time, Input, Screen, Debug and the immediate-mode GUI.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Gives Unity's engine statics fixed values: a save folder under the system temp path, a 640
    /// by 1024 screen and six key codes, whereas Unity takes the path and screen size from the
    /// device and has many more keys. GUI calls only record text, and a label ignores its rect.
    /// </summary>
    public static class Application
    {
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "space-shooter")).FullName;

        public static int loadedLevel { get; internal set; }

        // The level loads at the end of the frame.
        public static void LoadLevel(int index)
        {
            PlayerLoop.levelToLoad = index;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        A, D, L, P, R, Space
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        internal static void Hold(KeyCode[] keys)
        {
            heldBefore = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 1024;
    }

    // Unity's player log is standard error.
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
    }

    // Nothing is rendered: each thing drawn is a line of text in PlayerLoop.gui, sized as its groups clip it.
    public static class GUI
    {
        public static Matrix4x4 matrix;
        private static readonly Stack<Rect> groups = new Stack<Rect>();

        public static void BeginGroup(Rect position)
        {
            groups.Push(Clip(position));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void Label(Rect position, string text)
        {
            PlayerLoop.gui.Add(text);
        }

        /// <summary>
        /// The style is ignored here, so a box is recorded as its texture alone.
        /// </summary>
        public static void Box(Rect position, Texture2D image, GUIStyle style)
        {
            DrawTexture(position, image);
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            Rect shown = Clip(position);
            PlayerLoop.gui.Add(image?.name + " " + shown.width + "x" + shown.height);
        }

        private static Rect Clip(Rect position)
        {
            if (groups.Count == 0)
            {
                return position;
            }
            Rect group = groups.Peek();
            float x = group.x + position.x;
            float y = group.y + position.y;
            return new Rect(x, y, Math.Max(0, Math.Min(x + position.width, group.x + group.width) - x), Math.Max(0, Math.Min(y + position.height, group.y + group.height) - y));
        }
    }
}
