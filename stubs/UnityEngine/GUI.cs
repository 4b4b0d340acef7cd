// Stand-in for the Unity engine: immediate-mode GUI. Nothing is rendered; every control drawn in a
// frame is recorded in screen space, and a button takes the host's click when it falls inside it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUIStyleState { public Texture2D background; }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(string name) { this.name = name; }
    }

    public class GUISkin : Object { public GUIStyle scrollView = new GUIStyle("scrollview"); }

    /// <summary>One control drawn in a frame: kind, screen rectangle, and its text, texture or style.</summary>
    public class GUIControl
    {
        public string kind, text, texture, style;
        public Rect rect;
        public override string ToString()
        {
            return kind + " " + rect + (text != null ? " \"" + text + "\"" : "") + (texture != null ? " texture=" + texture : "") + (style != null ? " style=" + style : "");
        }
    }

    public static class GUI
    {
        struct Area { public Vector2 offset; public Rect clip; }
        static readonly Stack<Area> areas = new Stack<Area>();
        static GUISkin currentSkin = new GUISkin();

        public static int depth;
        public static GUISkin skin { get { return currentSkin; } set { currentSkin = value; } }

        internal static void BeginFrame() { areas.Clear(); Engine.drawn.Clear(); }

        static Area Current { get { return areas.Count > 0 ? areas.Peek() : new Area { clip = new Rect(0, 0, Screen.width, Screen.height) }; } }

        static Rect ToScreen(Rect r) { var o = Current.offset; return new Rect(r.x + o.x, r.y + o.y, r.width, r.height); }

        static Rect Record(string kind, Rect r, string text, Texture texture, GUIStyle style)
        {
            var s = ToScreen(r);
            Engine.drawn.Add(new GUIControl
            {
                kind = kind, rect = s, text = text,
                texture = texture == null ? (style != null && style.normal.background != null ? style.normal.background.name : null) : texture.name,
                style = style == null ? null : style.name
            });
            return s;
        }

        static void Push(Rect r, Vector2 scroll)
        {
            var s = ToScreen(r);
            var c = Current.clip;
            float x0 = System.Math.Max(s.x, c.x), y0 = System.Math.Max(s.y, c.y);
            float x1 = System.Math.Min(s.x + s.width, c.x + c.width), y1 = System.Math.Min(s.y + s.height, c.y + c.height);
            areas.Push(new Area { offset = new Vector2(s.x - scroll.x, s.y - scroll.y), clip = new Rect(x0, y0, System.Math.Max(0, x1 - x0), System.Math.Max(0, y1 - y0)) });
        }

        public static void BeginGroup(Rect position) { Push(position, Vector2.zero); }
        public static void EndGroup() { if (areas.Count > 0) areas.Pop(); }

        /// <summary>
        /// Unlike Unity, which returns the position as changed by the user's scrolling and uses
        /// viewRect for the content size, this stub ignores viewRect and hands scrollPosition back
        /// unchanged.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Push(position, scrollPosition);
            return scrollPosition;
        }
        public static void EndScrollView() { EndGroup(); }

        public static bool Button(Rect position, string text) { return Button(position, text, null); }
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            var s = Record("Button", position, text, null, style);
            var click = Engine.click;
            if (click == null || !s.Contains(click.Value) || !Current.clip.Contains(click.Value)) return false;
            Engine.click = null;
            return true;
        }

        public static void Label(Rect position, Texture image) { Record("Label", position, null, image, null); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null, style); }
        public static void Box(Rect position, string text) { Record("Box", position, text, null, null); }
        public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, null, style); }
        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image, null); }
        /// <summary>
        /// Scale mode, alpha blending and aspect are ignored here; Unity uses them to fit and blend
        /// the texture inside the rectangle.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            Record("Texture", position, null, image, null);
        }
    }
}
