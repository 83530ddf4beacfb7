/*
 * Calls the parent's doGoal when a Ball-tagged collider enters, unless the parent is already over
 * or the game is over.
 */
using UnityEngine;

public class Goal : MonoBehaviour 
{
	private GoalParent gp;
	private string ball = "Ball";
	
	void Start() 
	{
		// Get goal parent
		gp = transform.parent.GetComponent<GoalParent>();
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		// check for ball
		if (col.transform.tag == ball && !gp.over && PlayerPrefs.GetInt("GameOver") != 1)
		{
			gp.doGoal ();
		}
	}
}
