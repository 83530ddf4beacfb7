/*
 * Sets the rigidbody's fixedAngle to true and then false at start, leaving rotation free.
 */
using UnityEngine;

public class Head : MonoBehaviour 
{
	private Rigidbody2D r;
	
	void Start () 
	{
		r = rigidbody2D;
		r.fixedAngle = true;
		r.fixedAngle = false;
	}
}
