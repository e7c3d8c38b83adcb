// Zombies, the player's weapons, headshots, the grenade launcher, turrets, birds, bullets and barricades.
using UnityEngine;

public class CombatTests : Play
{
	// A zombie that stands (its walk is covered by the zombie test).
	EnemyController Zombie(float x, float z = 6, int hp = 50)
	{
		EnemyController e = Spawn(new Vector3(x, 0, z));
		e.moveSpeed = 0;
		e.HP = hp;
		return e;
	}

	void Shoot(Vector3 p)
	{
		AimAt(p);
		Fire();
		Wait(0.2f);
	}

	// The colour of the latest label with this text, or null.
	static string Tint(string text)
	{
		return Engine.objects.LastOrDefault(o => o.GetComponent<TextMesh>()?.text == text)?.GetComponent<MeshRenderer>().material.color.ToString();
	}

	static string Hud() { return Drawn("Label").Last(r => r.style == "hud").text; }

	static int Count(string name) { return Engine.objects.Count(o => o.name == name); }

	[Fact]
	public void ZombieWalksAttacksFlinchesAndDies()
	{
		Start();
		EnemyController e = Spawn(new Vector3(0, 0, 31));
		int hp = GameController.barricadeHP[1];
		Wait(0.9f);
		Assert.True(e.transform.position.z < 30.7f);
		Assert.True(e.animation.IsPlaying("walk"));
		// a hit: the flinch stops the walk until it ends
		e.doDamage(10);
		Vector3 at = e.transform.position;
		Wait(0.3f);
		Assert.True(e.animation.IsPlaying("shot"));
		Assert.Equal(at, e.transform.position);
		Wait(12);
		Assert.InRange(e.transform.position.z, 10.5f, 11.5f);
		Assert.Equal("green", Tint("-1"));
		Assert.True(GameController.barricadeHP[1] < hp);
		int onStage = GameController.enemiesOnStage;
		e.doDamage(40);
		Assert.Equal("yellow", Tint("$50"));
		Assert.Equal((50, 50, 1, onStage - 1), (Inventory.money, Achivements.moneyEarnt, Achivements.enemiesKilled, GameController.enemiesOnStage));
		Assert.All(e.GetComponentsInChildren<Collider>(), c => Assert.False(c.enabled));
		Assert.True(e.animation.IsPlaying("fall1") || e.animation.IsPlaying("fall2"));
		// a later hit counts nothing more
		e.doDamage(10);
		Assert.Equal((50, 1), (Inventory.money, Achivements.enemiesKilled));
		Wait(1.5f);
		Assert.True(e.transform.position.y < -0.5f);
		Wait(1.6f);
		Assert.True(e == null);
	}

	[Fact]
	public void WeaponsFireReloadAndLeaveEffects()
	{
		Inventory.hasMP5 = true;
		Start();
		EnemyController e = Zombie(0);
		AimAt(new Vector3(0, 1, 6));
		// the pistol fires once however long the button is held
		Fire(0.5f);
		Assert.Equal(40, e.HP);
		Assert.Equal("red", Tint("-10"));
		Assert.Equal("7 / 8", Hud());
		Assert.Equal(1, Count("shell(Clone)"));
		// R reloads when the load animation ends
		Press(KeyCode.R);
		Wait(0.4f);
		Assert.Equal("7 / 8", Hud());
		Wait(0.2f);
		Assert.Equal("8 / 8", Hud());
		// shots at the ground leave dirt for 2 s; an empty magazine reloads on the next pull
		AimAt(new Vector3(2, 0, 4));
		for (int i = 0; i < 8; i++)
			Shoot(new Vector3(2, 0, 4));
		Assert.Equal("0 / 8", Hud());
		Assert.Equal(8, Count("dirt(Clone)"));
		Shoot(new Vector3(2, 0, 4));
		Wait(0.5f);
		Assert.Equal("8 / 8", Hud());
		Wait(1.5f);
		Assert.Equal(0, Count("dirt(Clone)"));
		// the MP5, next on the wheel, fires while the button is held
		Axis("Mouse ScrollWheel", 1);
		Wait(1.1f);
		Assert.Equal("30 / 30", Hud());
		Fire(0.5f);
		Assert.Equal("25 / 30", Hud());
		// nothing fires while the menu shows
		Press(KeyCode.P);
		Fire(0.5f);
		Assert.Equal(25, scene.weapons.magazineAmmo[1]);
	}

	[Fact]
	public void HeadshotsTripleDamageAndCountInARow()
	{
		Start();
		EnemyController e = Zombie(0, 5, 200);
		Shoot(new Vector3(0, 1.7f, 5));
		Assert.Equal(170, e.HP);
		Assert.Equal("red", Tint("HEADSHOT  -30"));
		Shoot(new Vector3(0, 1.7f, 5));
		Shoot(new Vector3(0, 1, 5));
		Assert.Equal(130, e.HP);
		Assert.Equal((2, 0, 2), (Achivements.headshot, Achivements.currHeadshotInARow, Achivements.maxHeadshotInARow));
	}

	[Fact]
	public void GrenadeKillsAGroupWithinItsRadius()
	{
		Inventory.hasRG6 = true;
		Start();
		// the RG6 is previous to the pistol on the wheel
		Axis("Mouse ScrollWheel", -1);
		Wait(1.1f);
		EnemyController[] group = { Zombie(-1, 6, 10), Zombie(0, 6, 10), Zombie(1, 6, 10) };
		EnemyController edge = Zombie(4.2f);
		// the launcher sits right of the view, so aim left of the middle one
		Shoot(new Vector3(-0.3f, 1, 6));
		Assert.All(group, z => Assert.True(z.HP < 1));
		// the edge zombie's parts get a "-0" label, no damage and no flinch
		Assert.Contains("-0", Labels());
		Assert.Equal(50, edge.HP);
		Assert.False(edge.animation.IsPlaying("shot"));
		Assert.Equal((3, 3, 150), (Achivements.maxEnemiesGrenade, Achivements.enemiesKilled, Inventory.money));
		Assert.Equal("2 / 3", Hud());
		Assert.Equal(0, Count("grenade(Clone)"));
	}

	[Fact]
	public void TurretShootsTheNearestEnemyInRangeAtItsRate()
	{
		Inventory.hasLTurret = true;
		EnemyController outside = Zombie(-4, 30);
		Start();
		AudioSource a = scene.leftTurret.audio;
		Assert.Empty(a.played);
		EnemyController near = Zombie(-4, 9), far = Zombie(2, 14);
		Wait(0.1f);
		Assert.Equal(new[] { "turret_shot" }, a.played);
		// its nearest part is the head, which triples the damage
		Assert.Equal(20, near.HP);
		Assert.Equal((50, 50), (far.HP, outside.HP));
		Assert.Equal("red", Tint("-10"));
		Assert.Equal(1, Count("turretShell(Clone)"));
		Assert.Empty(scene.rightTurret.audio.played);
		Wait(5.7f);
		Assert.Single(a.played);
		Wait(0.3f);
		Assert.Equal(2, a.played.Count);
	}

	[Fact]
	public void BirdsSpawnFlyLeaveAndCanBeShot()
	{
		Start();
		Wait(3.2f);
		GameObject bird = Engine.objects.Single(o => o.name == "bird(Clone)");
		float z = bird.transform.position.z;
		Wait(0.5f);
		Assert.Equal(z + 5, bird.transform.position.z, 2);
		bird.transform.position = new Vector3(0, 10, 119.9f);
		Wait(0.1f);
		Assert.True(bird == null);
		bird = (GameObject)Object.Instantiate(scene.birdPrefab, new Vector3(0, 5, 8), Quaternion.identity);
		// aimed where it will be when the shot goes
		AimAt(new Vector3(0, 5, 8.2f));
		Fire();
		Assert.Equal(1, Achivements.birdsKilled);
		Assert.True(bird == null);
	}

	[Fact]
	public void BulletHitsAnEnemyAndBarricadesTakeDamage()
	{
		EnemyController e = Zombie(0);
		GameObject b = (GameObject)Object.Instantiate(scene.bulletPrefab, new Vector3(0, 1.1f, 3), Quaternion.identity);
		b.rigidbody.AddForce(new Vector3(0, 0, 20), ForceMode.Impulse);
		Wait(0.3f);
		Assert.Equal(40, e.HP);
		Assert.Contains("-10", Labels());
		Assert.True(b == null);
		scene.barricades[2].SendMessage("doDamage", 5);
		Assert.Equal(95, scene.barricades[2].HP);
		Start();
		Assert.Equal(new[] { 100, 100, 95 }, GameController.barricadeHP);
	}
}
