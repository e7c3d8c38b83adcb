/*
 * The player's pause state, which the weapons read: paused while the menu shows, as the game opens,
 * and running once the menu hides.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	
	public bool paused = true;
	
	void Start () {
		VW_NotificationCenter.DefaultCenter().AddObserver(this, "on_menu_show");
		VW_NotificationCenter.DefaultCenter().AddObserver(this, "on_menu_hide");
	}
	
	void on_menu_show()
	{
		paused = true;
	}
	
	void on_menu_hide()
	{
		paused = false;
	}
}
