/*
 * Runs at start only in the web player with isIOS equal to 0. It compares the page address the
 * game was loaded from against six fixed spellings of one address, and loads the "SceneError"
 * scene when none of them matches.
 */
using System;
using UnityEngine;

public class PiracyCheck : MonoBehaviour
{
	private void Start()
	{
		bool flag = false;
		if (Application.isWebPlayer && PlayerPrefs.GetInt("isIOS") == 0)
		{
			flag = true;
			// The third argument makes each comparison ignore case. Any single match clears the
			// flag, so the order of the checks does not matter.
			if (string.Compare(Application.absoluteURL.ToLower(), "https://www.minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (string.Compare(Application.absoluteURL.ToLower(), "http://www.minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (string.Compare(Application.absoluteURL.ToLower(), "https://minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (string.Compare(Application.absoluteURL.ToLower(), "http://minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (string.Compare(Application.absoluteURL.ToLower(), "www.minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (string.Compare(Application.absoluteURL.ToLower(), "minevan.com/soccerphysics/soccerphysics012.unity3d", true) == 0)
			{
				flag = false;
			}
			if (flag)
			{
				Application.LoadLevel("SceneError");
			}
		}
	}
}
