// Stand-in for the Unity engine: immediate-mode GUI that records what each frame drew, and GUI textures.
namespace UnityEngine
{
	public class GUIStyle
	{
		public string name = "";
		public int fontSize;

		public GUIStyle() { }
		public GUIStyle(string name) { this.name = name; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle("box"), button = new GUIStyle("button"), label = new GUIStyle("label"), horizontalSlider = new GUIStyle("horizontalslider");
	}

	// One element that OnGUI drew: its kind, rect, text or texture name, and style.
	public class GUIRecord
	{
		public string kind, text, style;
		public Rect rect;
		public int fontSize;

		public override string ToString()
		{
			return kind + " " + rect + " \"" + text?.Replace("\n", "\\n") + "\"" + (style != null ? " " + style : "") + (fontSize > 0 ? " size " + fontSize : "");
		}
	}

	public static class GUI
	{
		private static readonly GUISkin defaultSkin = new GUISkin();
		private static GUISkin _skin;

		// What OnGUI drew in the last frame, in order; GUI coordinates have a top-left origin.
		public static readonly List<GUIRecord> drawn = new List<GUIRecord>();

		public static GUISkin skin { get { return _skin ?? defaultSkin; } set { _skin = value; } }

		private static void Record(string kind, Rect rect, string text, GUIStyle style)
		{
			drawn.Add(new GUIRecord { kind = kind, rect = rect, text = text, style = style?.name, fontSize = style?.fontSize ?? 0 });
		}

		// A click of this frame inside the rect.
		private static bool Clicked(Rect rect)
		{
			return Input.GetMouseButtonDown(0) && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text, style); }

		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text, skin.button);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image)
		{
			Record("Button", position, image?.name, skin.button);
			return Clicked(position);
		}

		public static void Label(Rect position, string text) { Record("Label", position, text, skin.label); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, style); }

		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, image?.name, null); }

		// The value under a click of this frame, else the value given.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Clicked(position))
				value = leftValue + (rightValue - leftValue) * Mathf.Clamp((Input.mousePosition.x - position.x) / position.width, 0, 1);
			Record("HorizontalSlider", position, value.ToString("0.00"), skin.horizontalSlider);
			return value;
		}
	}

	// A texture drawn over the screen while enabled.
	public class GUITexture : Behaviour
	{
		public Texture texture;
	}
}
