/*
 * Keeps its GameObject active only when the bbOn preference is 1.
 */
using UnityEngine;

public class ExtraAICol : MonoBehaviour 
{
	void Start () 
	{
		if (PlayerPrefs.GetInt("bbOn") != 1)
		{
			gameObject.SetActive(false);
		}
	}
}
