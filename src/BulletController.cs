/*
 * When it hits an object on the Enemy layer, a bullet passes its damage to that object's
 * EnemyController and destroys itself; other collisions leave it in place.
 */
using UnityEngine;

public class BulletController : MonoBehaviour {
	
	public int damage;
	
	void OnCollisionEnter( Collision collision )
	{
		if (collision.gameObject.layer == LayerMask.NameToLayer("Enemy"))
		{
			collision.gameObject.GetComponent<EnemyController>().doDamage(damage);
			Destroy(gameObject);
		}
	}
}
