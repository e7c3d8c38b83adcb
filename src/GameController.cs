/*
 * The game loop. A game begins when play starts with no game running: leftover enemies go, the wave
 * count goes to 0 and each barricade gets its own HP plus its upgrade. A wave begins when no enemy is on
 * stage and none is left to spawn; its enemies, more each wave, spawn one at a time on random routes.
 * A barricade at 0 HP or less ends the game, and the next START begins a new one.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	
	public static int[] barricadeHP = new int[3];// 0 left, 1 bridge, 2 right
	public static int enemiesOnStage;
	
	public GameObject enemyPrefab;
	public Transform[] routes;// route i ends at barricade i
	public BarricadeScript[] barricades;
	public GUIScript guiScript;
	
	public float spawnRate = 1;// seconds between two spawns
	public int enemiesPerWave = 3;// wave n brings n times this many
	
	private bool running;
	private bool wasPaused = true;
	private int enemiesToSpawn;
	private float coolDown;
	
	// Update is called once per frame
	void Update () {
		
		if (GUIScript.paused)
		{
			wasPaused = true;
			return;
		}
		
		// play starts from the menu
		if (wasPaused && !running)
			newGame();
		
		wasPaused = false;
		
		if (!running)
			return;
		
		Achivements.timeSpent += Time.deltaTime;
		
		foreach (int hp in barricadeHP)
		{
			if (hp <= 0)
			{
				running = false;
				GUIScript.initGameOver = true;
				return;
			}
		}
		
		if (enemiesOnStage == 0 && enemiesToSpawn == 0)
			newWave();
		
		coolDown -= Time.deltaTime;
		
		if (enemiesToSpawn > 0 && coolDown < 0)
		{
			spawn();
			coolDown = spawnRate;
		}
	}
	
	private void newGame()
	{
		foreach (EnemyController e in FindObjectsOfType(typeof(EnemyController)))
			Destroy(e.gameObject);
		
		enemiesOnStage = 0;
		enemiesToSpawn = 0;
		GUIScript.waveNumber = 0;
		
		foreach (BarricadeScript b in barricades)
			barricadeHP[b.ID] = b.HP + Shop.barricadesUpgradeValues[Inventory.barricadeUpgrades[b.ID]];
		
		running = true;
	}
	
	private void newWave()
	{
		GUIScript.waveNumber++;
		GUIScript.initWave = true;
		Achivements.maxWaveReached = Mathf.Max(Achivements.maxWaveReached, GUIScript.waveNumber);
		
		enemiesToSpawn = GUIScript.waveNumber * enemiesPerWave;
	}
	
	private void spawn()
	{
		int r = Random.Range(0, routes.Length);
		
		GameObject enemy = (GameObject)Instantiate(enemyPrefab, routes[r].position, routes[r].rotation);
		EnemyController controller = enemy.GetComponent<EnemyController>();
		controller.routeID = r;
		controller.guiScript = guiScript;
		controller.setRoute(routes[r]);
		controller.initRoute();
		
		enemiesOnStage++;
		enemiesToSpawn--;
	}
}
