/*
 * Drives an automatic turret that, while the game runs, fires at the nearest collider in a sphere
 * each time its cooldown expires. While the game is paused it reloads its activation and stats
 * from Inventory and Shop, so a purchase takes effect only through a pause. The left flag chooses
 * which set of upgrade levels is read. Each shot sends damage by message, spawns a red damage
 * label and an ejected shell, and plays a sound.
 */
using UnityEngine;

public class AutomaticWeaponController : MonoBehaviour {
	
	public int bulletDamage;
	
	public float fireRate;
	
	public float radius;
	
	public bool left;
	
	public Transform shellSpawnPoint;
	public GameObject shellPrefab;
	
	public AudioClip soundShoot;
	
	public bool activated;
	
	public GameObject damagePrefab;
	
	private RaycastHit hit;
	
	private float coolDown;
	
	private GameObject GUIDamage;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!GUIScript.paused)
		{
			if (activated)
			{
				coolDown -= Time.deltaTime;
			
				if (coolDown < 0)
					shoot();
			}
		}
		else
		{
			if (left)
			{
				activated = Inventory.hasLTurret;
				bulletDamage = Shop.browningUpgradeValues[0][Inventory.LTurretUpgrades[0]];
				// Table entries are divided by ten before use as the delay between shots and the
				// search radius.
				fireRate = Shop.browningUpgradeValues[1][Inventory.LTurretUpgrades[1]]/10f;
				radius = Shop.browningUpgradeValues[2][Inventory.LTurretUpgrades[2]]/10f;
			}
			else
			{
				activated = Inventory.hasRTurret;
				bulletDamage = Shop.browningUpgradeValues[0][Inventory.RTurretUpgrades[0]];
				fireRate = Shop.browningUpgradeValues[1][Inventory.RTurretUpgrades[1]]/10f;
				radius = Shop.browningUpgradeValues[2][Inventory.RTurretUpgrades[2]]/10f;
			}
		}
	}
	
	private void shoot()
	{
		// Starting at 1000 lets any collider inside the sphere become the first candidate; the
		// loop then keeps the closest one.
		float hitDist = 1000, currDist;
		GameObject target = null;
		// Layer mask 1024 is bit 10, so only colliders on layer 10 are candidates.
		Collider[] colliders = Physics.OverlapSphere(transform.position, radius, 1024);
		
		if(colliders != null)
		{
			foreach(Collider c in colliders)
			{
				currDist = Vector3.Distance(transform.position, c.gameObject.transform.position);
				
				if (currDist < hitDist)
				{
					hitDist = currDist;
					target = c.gameObject;
				}
			}
			
			if (target != null)
			{
				transform.LookAt(target.transform.position);
				
				GUIDamage = (GameObject)Instantiate(damagePrefab, target.transform.position, Camera.main.transform.rotation);
				GUIDamage.GetComponent<MeshRenderer>().material.color = Color.red;
				GUIDamage.GetComponent<TextMesh>().text = "-" + bulletDamage;
				
				// DontRequireReceiver lets a shot hit a layer-10 object that has no doDamage
				// method without raising an error.
				target.SendMessage("doDamage", bulletDamage, SendMessageOptions.DontRequireReceiver);
				
				GameObject shell = (GameObject)Instantiate(shellPrefab, shellSpawnPoint.position, shellSpawnPoint.rotation);
				shell.rigidbody.AddForce(shell.transform.right + (shell.transform.up*Random.value) + (shell.transform.forward*Random.value), ForceMode.Impulse);
				shell.rigidbody.AddTorque(shell.transform.right * Random.value * -Random.value, ForceMode.Impulse);
				Destroy(shell, 10);
				
				audio.PlayOneShot(soundShoot);
				
				// The cooldown is reset only when a target was found, so with no enemy in range
				// the turret searches again every frame.
				coolDown = fireRate;
			}
		}
	}
}
