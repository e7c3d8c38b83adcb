/*
 * Stores a barricade's ID and hit points; doDamage subtracts damage with no lower limit.
 */
using UnityEngine;

public class BarricadeScript : MonoBehaviour {
	
	public int ID, HP;
	
	private void doDamage(int damage)
	{
		HP -= damage;
	}
}
