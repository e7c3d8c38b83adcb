// Builds the scene of the start command afresh for each test and drives it as a player would.
using UnityEngine;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected readonly Scene scene;

	protected Play()
	{
		Engine.Reset();
		GUIScript.paused = true;
		GUIScript.inGame = GUIScript.initWave = GUIScript.initGameOver = GUIScript.playGameOver = false;
		GUIScript.waveNumber = 0;
		Inventory.clearProgress();
		Inventory.sensitivity = 1;
		GameController.enemiesOnStage = 0;
		scene = Scene.Build();
	}

	public void Dispose()
	{
		Assert.Empty(Engine.exceptions);
	}

	protected static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)); i++)
			Engine.Step();
	}

	// The GUI elements of the last frame.
	protected static IEnumerable<GUIRecord> Drawn(string kind = null)
	{
		return GUI.drawn.Where(r => kind == null || r.kind == kind);
	}

	protected static GUIRecord Find(string text, string kind = null)
	{
		return Drawn(kind).LastOrDefault(r => r.text == text);
	}

	protected static void MoveTo(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y);
	}

	// A left click at a GUI point for one frame.
	protected static void Click(float x, float y)
	{
		MoveTo(x, y);
		Input.SetMouseButton(0, true);
		Engine.Step();
		Input.SetMouseButton(0, false);
	}

	// Waits until the element is drawn at rest, then clicks its centre.
	protected static void Click(string text, string kind = "Button")
	{
		GUIRecord last = null, r = null;
		for (int i = 0; i < 300; i++)
		{
			r = Find(text, kind);
			if (r != null && last != null && r.rect.x == last.rect.x)
				break;
			last = r;
			Engine.Step();
		}
		Assert.NotNull(r);
		Click(r.rect.x + r.rect.width / 2, r.rect.y + r.rect.height / 2);
	}

	protected static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		Engine.Step();
		Input.SetKey(key, false);
	}

	protected static void Axis(string name, float value)
	{
		Input.SetAxis(name, value);
		Engine.Step();
	}

	protected static void Fire(float seconds = 0)
	{
		Input.SetMouseButton(0, true);
		Wait(seconds);
		Input.SetMouseButton(0, false);
	}

	// START from the main menu, then the frames until play has begun.
	protected void Start()
	{
		Click("START");
		Wait(0.1f);
	}

	// Turns the body and tilts the camera with the mouse axes so that the screen centre looks at the point.
	protected void AimAt(Vector3 point)
	{
		Transform cam = Camera.main.transform;
		Vector3 d = point - cam.position;
		Vector3 f = cam.forward;
		float yaw = (Mathf.Atan2(d.x, d.z) - Mathf.Atan2(f.x, f.z)) * Mathf.Rad2Deg;
		float pitch = (Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) - Mathf.Atan2(f.y, Mathf.Sqrt(f.x * f.x + f.z * f.z))) * Mathf.Rad2Deg;
		Input.SetAxis("Mouse X", yaw / scene.bodyLook.sensitivityX);
		Input.SetAxis("Mouse Y", pitch / scene.cameraLook.sensitivityY);
		Engine.Step();
	}

	// An enemy at a position on a route, set up as GameController spawns them.
	protected EnemyController Spawn(Vector3 position, int route = 1)
	{
		GameObject o = (GameObject)Object.Instantiate(scene.enemyPrefab, position, Quaternion.AngleAxis(180, Vector3.up));
		EnemyController e = o.GetComponent<EnemyController>();
		e.routeID = route;
		e.guiScript = scene.gui;
		e.setRoute(scene.game.routes[route]);
		e.initRoute();
		GameController.enemiesOnStage++;
		return e;
	}

	// The texts of the labels in the scene, such as the damage labels.
	protected static List<string> Labels()
	{
		return Engine.objects.Select(o => o.GetComponent<TextMesh>()).Where(t => t != null).Select(t => t.text).ToList();
	}
}
