/*
 * Plays the "ButtonsIn" entrance animation only on the first serve of a match, when "JustStarted"
 * is 1.
 */
using UnityEngine;

public class Buttons : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("JustStarted") == 1)
		{
			base.transform.GetComponent<Animator>().Play("ButtonsIn");
		}
	}
}
