/*
 * Shows exactly one of three goal sets under this object, picked from the MiniGoals and BigGoals
 * preferences when the scene starts.
 */
using UnityEngine;

public class Mode : MonoBehaviour
{
	private void Start()
	{
		this.t = base.transform;
		this.goals = this.t.FindChild("Goals").gameObject;
		this.minigoals = this.t.FindChild("MiniGoals").gameObject;
		this.biggoals = this.t.FindChild("BigGoals").gameObject;
		this.goals.SetActive(false);
		this.minigoals.SetActive(false);
		this.biggoals.SetActive(false);
		// MiniGoals wins when both flags are 1; with neither flag set, the normal goals show.
		if (PlayerPrefs.GetInt("MiniGoals") == 1)
		{
			this.minigoals.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("BigGoals") == 1)
		{
			this.biggoals.SetActive(true);
		}
		else
		{
			this.goals.SetActive(true);
		}
	}

	private Transform t;

	private GameObject goals;

	private GameObject minigoals;

	private GameObject biggoals;
}
