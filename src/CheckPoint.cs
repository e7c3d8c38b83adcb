/*
 * Tags a route waypoint with the ID that sets its slot in an enemy's ordered checkpoint array.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour {

	public int ID;
}
