/*
 * The RG6 grenade. At its first collision it explodes: each collider on the Enemy layer within the radius
 * gets a damage that falls from the full damage at the centre to 0 at the radius, and the grenade goes.
 */
using UnityEngine;

public class GrenadeController : MonoBehaviour {
	
	public int damage;
	public float radius;
	
	public void setRadius( float r )
	{
		radius = r;
	}
	
	public void setDamage( int d )
	{
		damage = d;
	}
	
	void OnCollisionEnter( Collision collision )
	{
		// Layer mask 1024 is bit 10, the Enemy layer, as the turrets use.
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius, 1024))
		{
			float distance = Vector3.Distance(transform.position, c.transform.position);
			
			c.gameObject.SendMessage("doExplosiveDamage", (int)(damage * Mathf.Max(0, 1 - distance / radius)), SendMessageOptions.DontRequireReceiver);
		}
		
		Destroy(gameObject);
	}
}
