/*
 * When the menu loads, stops an active iOS replay recording if replays are on, then plays a menu
 * sound and sets the time scale to 0.9.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("ReplaysOff") == 0 && PlayerPrefs.GetInt("lowend") != 1 && Everyplay.IsRecording())
		{
			Everyplay.StopRecording();
		}
		base.StopAllCoroutines();
		AudioManager.PlaySound(13);
		Time.timeScale = 0.9f;
	}
}
