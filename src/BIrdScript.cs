/*
 * Moves a bird along its local z axis each frame and destroys it once its world z passes zLimit.
 * Any doDamage call, whatever the amount, counts a bird kill and destroys it.
 */
using UnityEngine;

public class BIrdScript : MonoBehaviour {
	
	public float speed = 10;
	public float zLimit = 120;
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate(new Vector3(0, 0, speed * Time.deltaTime));
		
		if (transform.position.z > zLimit)
			Destroy(gameObject);
	}
	
	public void doDamage( int damage )
	{
		Achivements.birdsKilled++;
		
		Destroy(gameObject);
	}
}
