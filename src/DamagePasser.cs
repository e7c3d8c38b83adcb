/*
 * Sits on an enemy body part and forwards hits to the EnemyController found level steps up the
 * transform hierarchy. Damage is tripled when bodyPartID is 1.
 */
using UnityEngine;

public class DamagePasser : MonoBehaviour {
	
	public int level, bodyPartID;
	public GameObject damagePrefab;
	
	/// <summary>
	/// Returns bodyPartID so the caller can tell which part was hit; a level of 1 means the direct
	/// parent.
	/// </summary>
	public int doDamage( int damage )
	{
		GameObject parent = transform.parent.gameObject;
		
		for (int i = 1; i < level; i++)
			parent = parent.transform.parent.gameObject;
		
		if (bodyPartID == 1)
			parent.GetComponent<EnemyController>().doDamage(damage*3);
		else
			parent.GetComponent<EnemyController>().doDamage(damage);
		
		return bodyPartID;
	}
	
	/// <summary>
	/// The damage label is spawned even when damage is zero or less, but only positive damage
	/// reaches the enemy.
	/// </summary>
	public void doExplosiveDamage( int damage )
	{
		if (damage > 0)
		{
			GameObject parent = transform.parent.gameObject;
			
			for (int i = 1; i < level; i++)
				parent = parent.transform.parent.gameObject;
			
			parent.GetComponent<EnemyController>().doExplosiveDamage(damage);
		}
		
		GameObject label = (GameObject)Instantiate(damagePrefab, transform.position, Camera.main.transform.rotation);
		label.GetComponent<MeshRenderer>().material.color = Color.red;
		label.GetComponent<TextMesh>().text = "-" + damage;
	}
}
