/*
 * Moves a zombie along a route of paired checkpoints, then attacks the barricade at its end, and
 * handles its death and reward. initRoute must run before the walk, because it creates the helper
 * target object and picks the first point. Each step aims at a random point on the line between
 * checkpoints 2k and 2k+1. Hits arrive through doDamage or doExplosiveDamage, which share one dead
 * flag, so kills, money and the enemy count change only once.
 */
using UnityEngine;

[RequireComponent (typeof(Animation))]
[RequireComponent (typeof(AudioSource))]

public class EnemyController : MonoBehaviour
{
	public GUIScript guiScript;
	
	public Transform route;// the path this enemy will follow in every lvl
	/// <summary>
	/// Indexed by each child's CheckPoint ID, not by child order.
	/// </summary>
	private Transform[] checkpoints;// ordered checkpoints in this lvl path
	
	public float damping;
	public float moveSpeed;
	public int HP = 50;// helthpoints of this enemy
	public int price = 50;// money recieved after kill this one
	public int damage = 1;// amount of damage done to barriers
	
	public GameObject damagePrefab;
	private GameObject GUIDamage;
	
	public int routeID = -1;// enemy lvl id
	/// <summary>
	/// -1 before a point is picked, the pair index while walking, and -2 once the route is done.
	/// </summary>
	public int targetID = -1;// enemy waypoint in lvl id
	
	private GameObject target;// keep target instance and changing withc every waypoint visited
	
	private float distance;// distance from one waypoint to another
	
	private float voiceCoolDown;
	
	public bool animationInChildrens;
	
	public AudioClip[] audioShot, audioZombie, audioHit;
	
	private bool dead;
	
	private int _bulletLayer;
	
	private Transform thisTransform;
	
	
	void Start()
	{
		_bulletLayer = LayerMask.NameToLayer("Bullet");
		thisTransform = transform;
	}
	
	void Update()
	{
		// nothing walks or attacks while the menu shows
		if (GUIScript.paused)
			return;
		
		// zombie roars
		voiceCoolDown -= Time.deltaTime;
		
		if (voiceCoolDown < 0)
		{
			// The next roar comes after a random 0 to 5 seconds; this also runs after death.
			voiceCoolDown = Random.value * 5;
			
			audio.PlayOneShot(audioZombie[Random.Range(0, audioZombie.Length)]);
		}
		
		if (HP > 0)
		{
			// walk along the path
			if (targetID > -1)
			{
				// Any targetID below zero, including -1 when initRoute found no route, falls
				// through to the barricade attack below.
				distance = Vector3.Distance (target.transform.position, thisTransform.position);
				
				if (distance < 0.2f)// is near target position
				{
					setNewTarget();
					
					// With 4 children there are 2 pairs; arriving at pair 1 steps targetID to 2,
					// which is not below 2, so it becomes -2.
					if (targetID == -2)// reach a barrier
					{
						animation.Play("hit_low");
					}
				}
				else
				{
					lookAt();
					
					// The shot flinch stops forward movement but not turning.
					if(!animation.IsPlaying("shot"))
						thisTransform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
					if (!animation.isPlaying)
						animation.Play("walk");
				}
			}
			// attack the barrier
			else if (!animation.isPlaying)
			{
				// Each attack waits for the previous animation to finish, so the damage rate
				// follows clip length; the label is green for barricade damage.
				GUIDamage = (GameObject)Instantiate(damagePrefab, thisTransform.position + thisTransform.forward * 0.5f + thisTransform.up, Camera.main.transform.rotation);
				GUIDamage.GetComponent<MeshRenderer>().material.color = Color.green;
				GUIDamage.GetComponent<TextMesh>().text = "-" + damage;
				
				// routeID picks which entry of the shared barricadeHP store takes the hit.
				GameController.barricadeHP[routeID] -= damage;
				
				if (Random.value < 0.5f)
					animation.Play("hit_high");
				else
					animation.Play("hit_low");
				
				audio.PlayOneShot(audioHit[0]);
			}
		}
		else if (!animation.isPlaying)
		{
			// After the fall animation ends, the body sinks one unit per second until the delayed
			// Destroy from the kill removes it.
			thisTransform.Translate(Vector3.up*-1 * Time.deltaTime);
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.gameObject.layer == _bulletLayer)
		{
			// Only shows a label; BulletController applies the damage on the same collision.
			GUIDamage = (GameObject)Instantiate(damagePrefab, collision.contacts[0].point, Camera.main.transform.rotation);
			GUIDamage.GetComponent<TextMesh>().text = "-" + collision.collider.gameObject.GetComponent<BulletController>().damage;
		}
	}
	
	void OnDestroy()
	{
		// destroy helper empty object
		if (target != null)
			Destroy(target);
	}
	
	/// <summary>
	/// HP keeps falling after death, but the dead flag makes the kill bookkeeping run once, and
	/// disabling the colliders stops later hits. Always returns 0.
	/// </summary>
	public int doDamage( int damage )
	{
		HP -= damage;
		
		// enemy is dead
		if (HP < 1)
		{
			if (!dead)
			{
				dead = true;
				
				GameController.enemiesOnStage--;// count enemies on lvl
				
				Achivements.enemiesKilled++;// count statistics
				Achivements.moneyEarnt += price;
				
				Inventory.money += price;
				
				GUIDamage = (GameObject)Instantiate(damagePrefab, thisTransform.position, Camera.main.transform.rotation);
				GUIDamage.GetComponent<MeshRenderer>().material.color = Color.yellow;
				GUIDamage.GetComponent<TextMesh>().text = "$" + price;
				
				Collider[] colliders = GetComponentsInChildren<Collider>();
				foreach(Collider c in colliders)
					c.enabled = false;
				
				// Random.Range with ints excludes the maximum, so this plays fall1 or fall2.
				animation.Play("fall" + Random.Range(1, 3));
				
				Destroy(gameObject, 3);
			}
		}
		
		// play hit animations
		else if (!animation.IsPlaying("shot"))
		{
			// The flinch restarts only when it is not already playing, so rapid hits do not
			// restart it every frame.
			animation.Stop();
			animation.Play("shot");
			audio.PlayOneShot(audioShot[Random.Range(0, audioShot.Length)]);
		}
		
		return 0;
	}
	
	/// <summary>
	/// Same as doDamage, but the kill also adds to the current grenade tally and raises the best
	/// tally when it is exceeded. currEnemiesGrenade is not reset here.
	/// </summary>
	public int doExplosiveDamage( int damage )
	{
		HP -= damage;
		
		if (HP < 1)
		{
			if (!dead)
			{
				dead = true;
				
				GameController.enemiesOnStage--;
				
				Achivements.enemiesKilled++;
				Achivements.currEnemiesGrenade++;
				
				if (Achivements.currEnemiesGrenade > Achivements.maxEnemiesGrenade)
					Achivements.maxEnemiesGrenade = Achivements.currEnemiesGrenade;
				
				Achivements.moneyEarnt += price;
				
				Inventory.money += price;
				
				GUIDamage = (GameObject)Instantiate(damagePrefab, thisTransform.position, Camera.main.transform.rotation);
				GUIDamage.GetComponent<MeshRenderer>().material.color = Color.yellow;
				GUIDamage.GetComponent<TextMesh>().text = "$" + price;
				
				Collider[] colliders = GetComponentsInChildren<Collider>();
				foreach(Collider c in colliders)
					c.enabled = false;
				
				animation.Play("fall" + Random.Range(1, 3));
				
				Destroy(gameObject, 3);
			}
		}
		else if (!animation.IsPlaying("shot"))
		{
			animation.Stop();
			animation.Play("shot");
			audio.PlayOneShot(audioShot[Random.Range(0, audioShot.Length)]);
		}
		
		return 0;
	}
	
	private void lookAt()
	{
		Quaternion newRotation = Quaternion.LookRotation(target.transform.position - thisTransform.position);
		
		// Slerp by deltaTime times damping turns the enemy gradually; a larger damping turns it
		// faster.
		thisTransform.rotation = Quaternion.Slerp(thisTransform.rotation, newRotation, Time.deltaTime * damping);
	}
	
	private void setNewTarget()
	{
		targetID++;
		
		// Children are used in pairs, so there are childCount / 2 steps; with 5 children the last
		// one is never used.
		if (targetID < route.childCount / 2)
		{
			// Random.value from 0 to 1 picks a spot along the pair's segment, so enemies spread
			// across that segment.
			target.transform.position = Vector3.Lerp(checkpoints[targetID * 2].position, checkpoints[targetID * 2 + 1].position, Random.value);
		}
		else
		{
			targetID = -2;
		}
	}
	
	public void initRoute()
	{
		// Creates an empty object that only marks the current walk point.
		target  = new GameObject();
		targetID = -1;
		
		if (route != null)
		{
			// add checkpoints in order to the list
			checkpoints = new Transform[route.childCount];
			for(int i = 0; i < route.childCount; i++)
			{
				// IDs must be unique and run from 0 to childCount - 1, or a slot stays null or the
				// index falls out of range.
				checkpoints[route.GetChild(i).GetComponent<CheckPoint>().ID] = route.GetChild(i);
			}
			
			setNewTarget();
		}
	}
	
	public void setRoute(Transform t)
	{
		// Only stores the route; initRoute must follow before the checkpoints are read.
		route = t;
	}
}
