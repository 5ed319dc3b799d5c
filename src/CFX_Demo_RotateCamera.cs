/*
 * Orbits around rotationCenter about world up at speed degrees per second while the static
 * rotating flag is set.
 */
using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour 
{
	public Transform rotationCenter;
	public float speed = 30;
	public static bool rotating = true;

	void Update() 
	{
		if (rotating)
			transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);	
	}
}
