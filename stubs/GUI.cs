// A plain stand-in of the Unity engine, which can't be had here: the immediate-mode GUI that
// src/ calls, with the click of each pass handed in and the controls drawn kept for the player.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public class Control
        {
            public string kind;
            public Rect rect;
            public string label;

            public override string ToString()
            {
                return this.kind + " " + this.rect + " " + this.label;
            }
        }

        public static GUISkin skin;
        // Each button and window drawn in the current pass, in order.
        public static readonly List<Control> drawn = new List<Control>();
        private static bool clickPending;
        private static float clickX;
        private static float clickY;

        // Starts a pass; a click at x, y (pixels from the top left) goes to the first button under it.
        public static void BeginPass(bool click, float x, float y)
        {
            drawn.Clear();
            clickPending = click;
            clickX = x;
            clickY = y;
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Press(position, image ? image.name : "");
        }

        public static bool Button(Rect position, string text)
        {
            return Press(position, "\"" + text + "\"");
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image)
        {
            drawn.Add(new Control { kind = "window", rect = clientRect, label = image ? image.name : "" });
            func(id);
            return clientRect;
        }

        private static bool Press(Rect position, string label)
        {
            drawn.Add(new Control { kind = "button", rect = position, label = label });
            bool hit = clickPending
                && clickX >= position.x && clickX < position.x + position.width
                && clickY >= position.y && clickY < position.y + position.height;
            if (hit)
                clickPending = false;
            return hit;
        }
    }
}
