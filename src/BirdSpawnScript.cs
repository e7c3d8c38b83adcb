/*
 * Spawns a bird within 20 units of this object, first after five seconds and then after a random
 * delay between zero and spawnRate seconds.
 */
using UnityEngine;

public class BirdSpawnScript : MonoBehaviour {
	
	public GameObject birdPrefab;
	public float spawnRate = 10;
	
	private float coolDown = 5;
	
	// Update is called once per frame
	void Update () {
		
		coolDown -= Time.deltaTime;
		
		if (coolDown < 0)
		{
			Instantiate(birdPrefab, transform.position + Random.insideUnitSphere*20, transform.rotation);
			coolDown = Random.value * spawnRate;
		}
	}
}
