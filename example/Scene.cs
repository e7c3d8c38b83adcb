// The scene that the game's scripts expect, built as a Unity scene would hold it, with placeholder art.
// The player stands on a platform at the origin, looking along +z at three routes that end at the left,
// bridge and right barricades. Both the start command and the tests build it.
using UnityEngine;

/// <summary>
/// Built once by Build; the fields keep the pieces that callers drive or inspect afterwards, and
/// barricades is indexed by each barricade's ID, 0 to 2.
/// </summary>
public class Scene
{
	public GUIScript gui;
	public WeaponController weapons;
	public GameController game;
	public PlayerController player;
	public MouseLook bodyLook, cameraLook;
	public AutomaticWeaponController leftTurret, rightTurret;
	public BarricadeScript[] barricades = new BarricadeScript[3];
	public GameObject enemyPrefab, bulletPrefab, birdPrefab, damagePrefab;

	private static GameObject Make(string name, Transform parent, Vector3 position)
	{
		// The parent is set before the position, and callers pass world points (the weapons holder
		// is placed at the camera's position plus an offset), so children land where the caller
		// asked.
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = position;
		return o;
	}

	/// <summary>
	/// Maps each name through make, keeping order, so Sounds("a", "b") gives two clips named "a"
	/// and "b".
	/// </summary>
	private static T[] Named<T>(Func<string, T> make, params string[] names) { return names.Select(make).ToArray(); }
	private static AudioClip[] Sounds(params string[] names) { return Named(n => new AudioClip(n), names); }
	private static Texture2D[] Textures(params string[] names) { return Named(n => new Texture2D(n), names); }

	private static GameObject Prefab(string name, int layer, params Type[] components)
	{
		GameObject o = new GameObject(name) { layer = layer };
		foreach (Type t in components)
			o.AddComponent(t);
		// Engine.Prefab takes the object and the children it has at this moment out of the scene,
		// so it is neither stepped nor shown, yet stays ready for Instantiate; components added to
		// the returned object later still belong to the prefab.
		return Engine.Prefab(o);
	}

	private static GameObject Shell(string name)
	{
		GameObject shell = Prefab(name, 2, typeof(Rigidbody), typeof(MeshRenderer));
		// Added after Prefab returns, on the same object, so the collider is part of the prefab.
		shell.AddComponent<SphereCollider>().radius = 0.02f;
		return shell;
	}

	private static void Box(GameObject o, Vector3 centre, Vector3 size)
	{
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.center = centre;
		box.size = size;
	}

	public static Scene Build()
	{
		Scene s = new Scene();
		// A fixed seed makes random draws, such as each spawn's route, repeat from run to run.
		Random.seed = 1;

		// prefabs
		s.damagePrefab = Prefab("damage", 0, typeof(TextMesh), typeof(MeshRenderer));
		// The order matters: indexes 0 to 4 are handed to particleBlood, particleDirt,
		// particleWood, particleConcrete and particleMetal below.
		GameObject[] particles = Named(n => Prefab(n, 0, typeof(ParticleSystem)), "blood", "dirt", "wood", "concrete", "metal");
		GameObject shell = Shell("shell"), shotgunShell = Shell("shotgunShell"), turretShell = Shell("turretShell");

		GameObject grenade = Prefab("grenade", 2, typeof(GrenadeController), typeof(Rigidbody), typeof(MeshRenderer));
		grenade.AddComponent<SphereCollider>().radius = 0.05f;

		s.bulletPrefab = Prefab("bullet", LayerMask.NameToLayer("Bullet"), typeof(BulletController), typeof(Rigidbody), typeof(MeshRenderer));
		s.bulletPrefab.AddComponent<SphereCollider>().radius = 0.05f;
		s.bulletPrefab.GetComponent<BulletController>().damage = 10;
		// Without gravity, StepPhysics moves the bullet in a straight line at its velocity.
		s.bulletPrefab.rigidbody.useGravity = false;

		s.enemyPrefab = Prefab("zombie", LayerMask.NameToLayer("Enemy"), typeof(EnemyController));
		// Kinematic, so StepPhysics never moves the zombie or stops it at a contact.
		s.enemyPrefab.AddComponent<Rigidbody>().isKinematic = true;
		EnemyController zombie = s.enemyPrefab.GetComponent<EnemyController>();
		zombie.HP = 50;
		zombie.price = 50;
		zombie.damage = 1;
		zombie.moveSpeed = 2;
		zombie.damping = 4;
		zombie.damagePrefab = s.damagePrefab;
		zombie.audioShot = Sounds("zombie_shot1", "zombie_shot2");
		zombie.audioZombie = Sounds("zombie_roar1", "zombie_roar2");
		zombie.audioHit = Sounds("zombie_hit");
		foreach (string part in new[] { "head", "body" })
		{
			// Head at height 1.7 and body at 1.1 on the zombie prefab, which sits at the origin.
			GameObject o = Make(part, s.enemyPrefab.transform, new Vector3(0, part == "head" ? 1.7f : 1.1f, 0));
			o.tag = "Enemy";
			o.layer = LayerMask.NameToLayer("Enemy");
			o.AddComponent<MeshRenderer>();
			DamagePasser passer = o.AddComponent<DamagePasser>();
			passer.level = 1;
			passer.damagePrefab = s.damagePrefab;
			if (part == "head")
			{
				o.AddComponent<SphereCollider>().radius = 0.25f;
				// Only the head gets bodyPartID 1; the body keeps the default.
				passer.bodyPartID = 1;
			}
			else
				Box(o, Vector3.zero, new Vector3(0.6f, 1, 0.4f));
			// Needed because the zombie's Prefab call ran before these parts existed, so they
			// would otherwise stay in the scene as loose objects.
			Engine.Prefab(o);
		}

		s.birdPrefab = Prefab("bird", 0, typeof(BIrdScript), typeof(SphereCollider), typeof(MeshRenderer));
		s.birdPrefab.tag = "Bird";

		// the world: ground, barricades and the routes that end at them
		GameObject ground = new GameObject("ground") { tag = "dirt" };
		// A 400 by 400 slab whose top face lies at height 0, where barricades, routes and
		// checkpoints stand.
		Box(ground, new Vector3(0, -0.5f, 0), new Vector3(400, 1, 400));

		Transform[] routes = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			// Gives x = -6, 0 and 6 for barricades 0, 1 and 2, all at z = 10.
			float x = (i - 1) * 6;
			GameObject barricade = Make("barricade" + i, null, new Vector3(x, 0, 10));
			barricade.tag = "wood";
			barricade.AddComponent<MeshRenderer>();
			s.barricades[i] = barricade.AddComponent<BarricadeScript>();
			s.barricades[i].ID = i;
			s.barricades[i].HP = 100;
			Box(barricade, new Vector3(0, 0.5f, 0), new Vector3(4, 1, 0.5f));

			// The route start doubles x: route 0 begins at (-12, 0, 50), route 2 at (12, 0, 50);
			// turned 180 degrees about up, it faces -z, back toward the player, and spawned
			// enemies take this rotation.
			routes[i] = Make("route" + i, null, new Vector3(x * 2, 0, 50)).transform;
			routes[i].rotation = Quaternion.AngleAxis(180, Vector3.up);
			// Checkpoints 0 and 1 straddle the lane at z = 30, and 2 and 3 sit at z = 11, just in
			// front of the barricade at z = 10.
			Vector3[] points = { new Vector3(x - 2, 0, 30), new Vector3(x + 2, 0, 30), new Vector3(x - 1.5f, 0, 11), new Vector3(x + 1.5f, 0, 11) };
			for (int id = 0; id < points.Length; id++)
				Make("checkpoint" + id, routes[i], points[id]).AddComponent<CheckPoint>().ID = id;
		}

		// the menus and the game loop
		GameObject ui = new GameObject("GUI");
		s.gui = ui.AddComponent<GUIScript>();
		s.gui.guiSkin = new GUISkin { name = "skin" };
		s.gui.styles = Named(n => new GUIStyle(n), "menuBox", "wideBox", "textBox", "affordable", "tooExpensive", "banner", "sliderLabel");
		s.gui.shopTextStyle = new GUIStyle("shopText");
		s.gui.crossHair = new Texture2D("crossHair");
		s.gui.sound = new Texture2D("sound");
		s.gui.noSound = new Texture2D("noSound");
		s.gui.dots = Textures("dot");
		// 24 achievement textures, then "locked" at index 24; the 24 descriptions below line up
		// one to one with the first 24.
		s.gui.logros = Enumerable.Range(0, 24).Select(i => new Texture2D("achievement" + i)).Append(new Texture2D("locked")).ToArray();
		s.gui.logrosDescripcion = new[] {
			"Reach wave 10", "Reach wave 50", "Reach wave 100",
			"Earn $100", "Earn $1000", "Earn $10000",
			"Play for 30 minutes", "Play for an hour", "Play for two hours",
			"Kill 100 zombies", "Kill 1000 zombies", "Kill 10000 zombies",
			"Kill 3 zombies with one grenade", "Kill 5 zombies with one grenade", "5 headshots in a row",
			"10 headshots", "100 headshots", "Own all six weapons",
			"Fully upgrade a weapon", "Fully upgrade the barricades", "Fully upgrade a turret",
			"Shoot a bird", "Shoot 10 birds", "Earn every other achievement" };
		s.gui.weapons = Textures("pistol", "mp5", "mosberg", "sniper", "scar", "rg6", "turret", "bridgeBarricade", "leftBarricade", "rightBarricade");
		s.gui.upgrades = Textures("damage", "clipSize", "precision", "projectiles", "explosionRadius", "rateOfFire", "range");
		ui.AddComponent<Achivements>();

		s.game = new GameObject("GameController").AddComponent<GameController>();
		s.game.enemyPrefab = s.enemyPrefab;
		s.game.routes = routes;
		s.game.barricades = s.barricades;
		s.game.guiScript = s.gui;
		// Two seconds between spawns, so wave 1, with three enemies, spawns them over about four
		// seconds.
		s.game.spawnRate = 2;

		// the player: a body that turns, a camera that tilts, and the weapons under the camera
		GameObject body = Make("player", null, new Vector3(0, 3, 0));
		s.bodyLook = body.AddComponent<MouseLook>();
		s.player = body.AddComponent<PlayerController>();
		GameObject cam = Make("Main Camera", body.transform, new Vector3(0, 4, 0));
		cam.tag = "MainCamera";
		// Pitched 15 degrees down, toward the barricades ahead along +z.
		cam.transform.rotation = Quaternion.AngleAxis(15, Vector3.right);
		cam.AddComponent<Camera>();
		s.cameraLook = cam.AddComponent<MouseLook>();
		// The body's MouseLook keeps its default MouseX and turns left and right, while the
		// camera's only tilts, so yaw and pitch stay on separate transforms.
		s.cameraLook.axes = MouseLook.RotationAxes.MouseY;

		// The offset of 0.3 right, 0.3 down and 0.5 forward is turned by the camera's rotation, so
		// the weapons sit below and ahead of the view.
		GameObject held = Make("weapons", cam.transform, cam.transform.position + cam.transform.rotation * new Vector3(0.3f, -0.3f, 0.5f));
		WeaponController w = s.weapons = held.AddComponent<WeaponController>();
		held.AddComponent<Animation>();
		held.AddComponent<AudioSource>();
		// Every per-weapon array below has six entries in this order, which Shop's tables also
		// follow.
		w.weapon = new[] { "pistol", "mp5", "mosberg", "sniper", "scar", "rg6" };
		w.bulletDamage = new[] { 10, 8, 12, 60, 20, 60 };
		w.grenadeRadius = 4;
		w.autoFire = new[] { false, true, false, false, true, false };
		w.reloadAfterFire = new[] { false, false, true, true, false, true };
		w.particleShot = new ParticleSystem[6];
		w.shellSpawnPoint = new Transform[6];
		for (int i = 0; i < 6; i++)
		{
			GameObject muzzle = Make(w.weapon[i] + "_muzzle", held.transform, held.transform.position + held.transform.forward * 0.5f);
			// Only weapons 0 to 4 get a muzzle particle system and a separate shell point; for
			// index 5 particleShot stays null and its shell point is the muzzle itself, where
			// shellPrefab[5], the grenade, appears.
			if (i < 5)
			{
				w.particleShot[i] = muzzle.AddComponent<ParticleSystem>();
				w.shellSpawnPoint[i] = Make(w.weapon[i] + "_shells", held.transform, held.transform.position + held.transform.right * 0.1f).transform;
			}
			else
				w.shellSpawnPoint[i] = muzzle.transform;
		}
		w.particleNum = new[] { 1, 1, 6, 1, 1, 0 };
		w.fieldOfViewZoom = new[] { 45f, 45f, 50f, 15f, 35f, 50f };
		w.fireRate = new[] { 0.2f, 0.1f, 0.8f, 1.2f, 0.15f, 1f };
		w.magazineMaxAmmo = new[] { 8, 30, 6, 5, 20, 3 };
		// A cloned array, so magazines start full and changing current ammo leaves the maximums
		// untouched.
		w.magazineAmmo = (int[])w.magazineMaxAmmo.Clone();
		w.shellPrefab = new[] { shell, shell, shotgunShell, shell, shell, grenade };
		w.shellDelay = new[] { 0f, 0f, 0.5f, 1f, 0f, 0f };
		w.precision = new[] { 20f, 40f, 60f, 0f, 25f, 0f };
		w.audioNews = new AudioClip("news");
		w.audioGameOver = new AudioClip("gameOver");
		// Clips are named after the weapon, e.g. "pistol_shot", one per weapon in order.
		w.audioShot = Sounds(w.weapon.Select(n => n + "_shot").ToArray());
		w.audioReload = Sounds(w.weapon.Select(n => n + "_reload").ToArray());
		w.audioMagIn = Sounds(w.weapon.Select(n => n + "_magIn").ToArray());
		w.audioMagOut = Sounds(w.weapon.Select(n => n + "_magOut").ToArray());
		w.bullet = s.bulletPrefab;
		w.particleBlood = particles[0];
		w.particleDirt = particles[1];
		w.particleWood = particles[2];
		w.particleConcrete = particles[3];
		w.particleMetal = particles[4];
		w.damagePrefab = s.damagePrefab;
		w.imgWeapons = Textures(w.weapon.Select(n => n + "_icon").ToArray());
		w.style = new GUIStyle("hud");
		w.guiScript = s.gui;
		w.gameController = s.game;
		w.playerController = s.player;
		GameObject crossHair = new GameObject("crossHair");
		w.crossHair = crossHair.AddComponent<GUITexture>();
		w.crossHair.texture = s.gui.crossHair;
		GameObject sniperSight = new GameObject("sniperSight");
		w.sniperSight = sniperSight.AddComponent<GUITexture>();
		w.sniperSight.texture = new Texture2D("sniperSight");
		// Show lists only enabled GUITextures, so at the start only the cross-hair appears.
		w.sniperSight.enabled = false;

		// the turrets beside the barricades
		foreach (bool left in new[] { true, false })
		{
			// Turrets stand at x = -4 and 4, height 3, z = 3, between the player and the
			// barricades.
			GameObject turret = Make(left ? "leftTurret" : "rightTurret", null, new Vector3(left ? -4 : 4, 3, 3));
			turret.AddComponent<MeshRenderer>();
			turret.AddComponent<AudioSource>();
			AutomaticWeaponController t = turret.AddComponent<AutomaticWeaponController>();
			t.left = left;
			t.shellSpawnPoint = Make("shells", turret.transform, turret.transform.position).transform;
			t.shellPrefab = turretShell;
			t.damagePrefab = s.damagePrefab;
			t.soundShoot = new AudioClip("turret_shot");
			if (left)
				s.leftTurret = t;
			else
				s.rightTurret = t;
		}

		// High above and beyond the routes, at (0, 14, 60).
		Make("birdSpawner", null, new Vector3(0, 14, 60)).AddComponent<BirdSpawnScript>().birdPrefab = s.birdPrefab;
		return s;
	}
}
