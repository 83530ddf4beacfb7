/*
 * Sets the parent Player's grounded flag to true while touching any non-Ball collider and to false
 * while inside a DJFix trigger.
 */
using UnityEngine;

public class Grounder : MonoBehaviour {

	private Player p;

	void Start () 
	{
		p = transform.parent.GetComponent<Player>();
	}

	void OnCollisionStay2D(Collision2D col)
	{
		if (col.transform.tag != "Ball")
		{
			p.grounded = true;
		}
	}
	
	void OnTriggerStay2D(Collider2D col)
	{
		if (col.tag == "DJFix")
		{
			p.grounded = false;	
		}
	}
}
