/*
 * Stand-in for Unity's Standard Assets mouse look, written from its callers: each frame it turns its
 * object by the mouse axes times sensitivityX and sensitivityY, which WeaponController sets. With axes
 * MouseX it turns about the vertical axis (the player's body); with MouseY it tilts up and down within
 * minimumY and maximumY (the camera).
 */
using UnityEngine;

public class MouseLook : MonoBehaviour {
	
	public enum RotationAxes { MouseX, MouseY }
	
	public RotationAxes axes = RotationAxes.MouseX;
	public float sensitivityX = 5;
	public float sensitivityY = 5;
	public float minimumY = -60;
	public float maximumY = 60;
	
	private float rotationY;
	private Quaternion originalRotation;
	
	void Start () {
		originalRotation = transform.localRotation;
	}
	
	void Update () {
		
		if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(Vector3.up, Input.GetAxis("Mouse X") * sensitivityX);
		}
		else
		{
			rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, minimumY, maximumY);
			transform.localRotation = originalRotation * Quaternion.AngleAxis(-rotationY, Vector3.right);
		}
	}
}
