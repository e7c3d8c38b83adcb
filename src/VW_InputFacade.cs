/*
 * The game's input layer over UnityEngine.Input, one shared instance. MuteButtonRect is the sound icon's
 * rect in GUI coordinates (top-left origin), which GUIScript sets each frame, so that a click on the icon
 * counts as the M key.
 */
using UnityEngine;

public class VW_InputFacade {
	
	private static VW_InputFacade instance;
	
	public Rect MuteButtonRect { get; set; }
	
	public static VW_InputFacade GetInstance()
	{
		if (instance == null)
			instance = new VW_InputFacade();
		
		return instance;
	}
	
	public bool GetKeyLeftShift()
	{
		return Input.GetKey(KeyCode.LeftShift);
	}
	
	// the mouse wheel turned up this frame
	public bool GetKeyNextWeapon()
	{
		return Input.GetAxis("Mouse ScrollWheel") > 0;
	}
	
	public bool GetKeyPrevWeapon()
	{
		return Input.GetAxis("Mouse ScrollWheel") < 0;
	}
	
	public bool GetKeyR()
	{
		return Input.GetKeyDown(KeyCode.R);
	}
	
	public bool GetButtonFire1()
	{
		return Input.GetButton("Fire1");
	}
	
	public bool GetButtonDownFire1()
	{
		return Input.GetButtonDown("Fire1");
	}
	
	public bool GetKeyDownM()
	{
		// the mouse position has its origin at the bottom left
		Vector3 mouse = Input.mousePosition;
		
		return Input.GetKeyDown(KeyCode.M) || (Input.GetMouseButtonDown(0) && MuteButtonRect.Contains(new Vector2(mouse.x, Screen.height - mouse.y)));
	}
	
	public Vector3 GetMousePosition()
	{
		return Input.mousePosition;
	}
}
