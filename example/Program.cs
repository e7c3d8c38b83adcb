// Does the engine's part for the game: builds the scene, then reads one command a line and runs frames.
//   wait S         run S seconds of frames
//   move X Y       the mouse to a GUI point (top-left origin)
//   click X Y      a left click there, for one frame
//   press KEY      a key (a KeyCode name) down for one frame
//   hold KEY       a key held down from now on; release KEY lets it go
//   fire S         the left button held for S seconds
//   look DX DY     the mouse axes for one frame
//   scroll N       the mouse wheel for one frame
//   screen         what the last frame showed
using System.Globalization;
using UnityEngine;

Scene.Build();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0)
		continue;
	try
	{
		Run(w);
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		Console.WriteLine("cannot read: " + line);
	}
}
Console.WriteLine(Application.quitRequested ? "The game quit." : "End of input.");

static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

static void Frames(float seconds)
{
	int n = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
	for (int i = 0; i < n && !Application.quitRequested; i++)
		Engine.Step();
}

static void Run(string[] w)
{
	switch (w[0])
	{
		case "wait":
			Frames(Number(w[1]));
			break;
		case "move":
		case "click":
			Input.mousePosition = new Vector3(Number(w[1]), Screen.height - Number(w[2]));
			Input.SetMouseButton(0, w[0] == "click");
			Frames(0);
			Input.SetMouseButton(0, false);
			break;
		case "press":
		case "hold":
		case "release":
			KeyCode key = Enum.Parse<KeyCode>(w[1], true);
			Input.SetKey(key, w[0] != "release");
			Frames(0);
			if (w[0] == "press")
				Input.SetKey(key, false);
			break;
		case "fire":
			Input.SetMouseButton(0, true);
			Frames(Number(w[1]));
			Input.SetMouseButton(0, false);
			break;
		case "look":
			Input.SetAxis("Mouse X", Number(w[1]));
			Input.SetAxis("Mouse Y", Number(w[2]));
			Frames(0);
			break;
		case "scroll":
			Input.SetAxis("Mouse ScrollWheel", Number(w[1]));
			Frames(0);
			break;
		case "screen":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + w[0]);
			break;
	}
}

// The GUI elements of the last frame, the GUI textures shown, and each object in view that has a
// renderer or a 3D text, at its screen point in GUI coordinates.
static void Show()
{
	Console.WriteLine();
	foreach (GUIRecord r in GUI.drawn)
		Console.WriteLine(r);
	foreach (GUITexture t in Engine.Active<GUITexture>().Where(t => t.enabled))
		Console.WriteLine("GUITexture " + t.texture.name);
	Camera cam = Camera.main;
	var seen = new List<string>();
	foreach (GameObject o in Engine.objects.ToList())
	{
		Renderer renderer = o.GetComponent<Renderer>();
		TextMesh text = o.GetComponent<TextMesh>();
		Vector3 p = cam.WorldToScreenPoint(o.transform.position);
		if ((text == null && (renderer == null || !renderer.enabled)) || !o.active || p.z <= 0 || p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height)
			continue;
		string name = (o.transform.parent != null ? o.transform.parent.gameObject.name + "/" : "") + o.name;
		seen.Add("Object " + name + (text != null ? " \"" + text.text + "\" " + renderer?.material.color : "") + " at (" + (int)p.x + ", " + (int)(Screen.height - p.y) + ")");
	}
	// labels left at one spot are shown once, with their count
	foreach (var g in seen.GroupBy(l => l))
		Console.WriteLine(g.Key + (g.Count() > 1 ? " x" + g.Count() : ""));
}
