// Stand-in for the Unity engine: input that the host feeds; a "down" lasts one frame.
namespace UnityEngine
{
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow,
		LeftShift, RightShift, LeftControl, RightControl, LeftAlt, RightAlt
	}

	public static class Input
	{
		private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		private static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3];
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// Bottom-left origin, as in Unity.
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }

		// "Fire1" is the left mouse button.
		public static bool GetButton(string buttonName) { return buttonName == "Fire1" && mouseHeld[0]; }
		/// <summary>
		/// Any name but "Fire1" gives false in this stub, and an axis that was never set gives 0
		/// below, where Unity throws an ArgumentException for a button or axis that is not set up.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && mouseDown[0]; }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

		// The host's side.
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (!pressed)
				held.Remove(key);
			else if (held.Add(key))
				down.Add(key);
		}

		public static void SetMouseButton(int button, bool pressed)
		{
			mouseDown[button] |= pressed && !mouseHeld[button];
			mouseHeld[button] = pressed;
		}

		// An axis keeps its value for one frame.
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		internal static void EndFrame()
		{
			down.Clear();
			Array.Clear(mouseDown);
			axes.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			held.Clear();
			Array.Clear(mouseHeld);
			mousePosition = Vector3.zero;
		}
	}
}
