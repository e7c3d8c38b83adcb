// Waves, spawning, barricade attacks, game over and pause (GameController, EnemyController, GUIScript).
using UnityEngine;

public class WaveTests : Play
{
	static List<EnemyController> Enemies() => Object.FindObjectsOfType(typeof(EnemyController)).Cast<EnemyController>().ToList();

	static void Kill() { foreach (var e in Enemies()) e.doDamage(50); }

	// Runs frames until the condition holds, at most the given seconds.
	static void Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds / Time.deltaTime && !done(); i++)
			Engine.Step();
		Assert.True(done());
	}

	[Fact]
	public void StartBringsWaveOneAndWalkingZombies()
	{
		Start();
		Assert.Equal("banner", Find("Wave 1", "Label")?.style);
		var e = Enemies().Single();
		Assert.Equal(1, GameController.enemiesOnStage);
		// it walks to its route's first checkpoint pair
		Transform r = scene.game.routes[e.routeID];
		Vector3 pair = (r.GetChild(0).position + r.GetChild(1).position) / 2;
		float d = Vector3.Distance(e.transform.position, pair);
		Wait(1);
		Assert.True(Vector3.Distance(e.transform.position, pair) < d - 1.5f);
	}

	[Fact]
	public void ClearedWaveBringsALargerOne()
	{
		Start();
		// a wave isn't over while zombies are left to spawn
		Kill();
		Wait(scene.game.spawnRate * 2 + 0.1f);
		Assert.Equal(1, GUIScript.waveNumber);
		Assert.Equal(2, GameController.enemiesOnStage);
		Kill();
		Wait(0.1f);
		Assert.NotNull(Find("Wave 2", "Label"));
		Assert.Equal(2, Achivements.maxWaveReached);
		// wave 2 brings 2 * 3 zombies, at the spawning pace, on all three routes
		Wait(scene.game.spawnRate * 6 + 1);
		var alive = Enemies().Where(e => e.HP > 0).ToList();
		Assert.Equal(6, alive.Count);
		Assert.Equal(6, GameController.enemiesOnStage);
		Assert.Equal(3, alive.Select(e => e.routeID).Distinct().Count());
	}

	[Fact]
	public void ZombieAtRouteEndHitsItsBarricade()
	{
		Start();
		var e = Spawn(new Vector3(6, 0, 32), 2);
		e.damage = 2;
		// past the first pair, put it just before the last one
		Until(() => e.targetID == 1, 3);
		e.transform.position = new Vector3(6, 0, 12.5f);
		Until(() => e.targetID == -2, 3);
		Assert.Equal(100, GameController.barricadeHP[2]);
		// an attack each half second, once the arrival animation is over
		Wait(1.1f);
		Assert.Equal(new[] { 100, 100, 96 }, GameController.barricadeHP);
		Assert.Contains("-2", Labels());
	}

	[Fact]
	public void BrokenBarricadeEndsGameAndStartBeginsANewOne()
	{
		Start();
		var old = Enemies().Single();
		GameController.barricadeHP[2] = 0;
		Wait(1);
		Assert.NotNull(Find("Game Over", "Label"));
		Wait(6);
		Assert.True(GUIScript.paused);
		// the rest of wave 1 never came
		Assert.Single(Enemies());
		Inventory.barricadeUpgrades[1] = 2;
		Inventory.barricadeUpgrades[2] = 5;
		Start();
		Assert.NotNull(Find("Wave 1", "Label"));
		Assert.Equal(new[] { 100, 120, 160 }, GameController.barricadeHP);
		Assert.DoesNotContain(old, Enemies());
		Until(() => GameController.enemiesOnStage == 1, scene.game.spawnRate);
	}

	[Fact]
	public void PauseStopsSpawnsAndTime()
	{
		Start();
		// the wave's zombie walks, another stands at the right barricade and hits it
		var walker = Enemies().Single();
		var e = Spawn(new Vector3(6, 0, 32), 2);
		Until(() => e.targetID == 1, 3);
		e.transform.position = new Vector3(6, 0, 12.5f);
		Until(() => GameController.barricadeHP[2] < 100, 3);
		Press(KeyCode.Escape);
		float t = Achivements.timeSpent;
		int n = GameController.enemiesOnStage, hp = GameController.barricadeHP[2];
		var at = Enemies().Select(z => z.transform.position).ToList();
		Wait(3);
		Assert.Equal(t, Achivements.timeSpent);
		Assert.Equal(n, GameController.enemiesOnStage);
		Assert.Equal(hp, GameController.barricadeHP[2]);
		Assert.Equal(at, Enemies().Select(z => z.transform.position));
		// CONTINUE goes on with the same game
		Click("CONTINUE");
		Vector3 from = walker.transform.position;
		Wait(scene.game.spawnRate + 0.1f);
		Assert.True(Achivements.timeSpent > t + 1);
		Assert.Equal(n + 1, GameController.enemiesOnStage);
		Assert.Equal(n + 1, Enemies().Count);
		Assert.True(GameController.barricadeHP[2] < hp);
		Assert.True(Vector3.Distance(walker.transform.position, from) > 1);
	}
}
