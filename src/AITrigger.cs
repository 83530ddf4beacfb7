/*
 * Sets the grandparent Player's aiTriggered flag while a collider tagged "Ball" stays inside this
 * trigger, and clears it when that collider leaves.
 */
using UnityEngine;

public class AITrigger : MonoBehaviour
{
	private Player p;

	private string ball = "Ball";

	private void Start()
	{
		p = base.transform.parent.parent.GetComponent<Player>();
	}

	private void OnTriggerStay2D(Collider2D col)
	{
		if (col.tag == ball)
		{
			p.aiTriggered = true;
		}
	}

	private void OnTriggerExit2D(Collider2D col)
	{
		if (col.tag == ball)
		{
			p.aiTriggered = false;
		}
	}
}
