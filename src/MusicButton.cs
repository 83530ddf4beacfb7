/*
 * Toggle button for background music, kept in the "musicOff" preference. It shows one of four
 * children for the on or off state, each in an up or down look. A press shows the down look of the
 * current state. The release flips the preference, stops or starts the music and shows the up look
 * of the new state. A click does nothing.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour
{
	private void Start()
	{
		this.buttonOnUp = base.transform.FindChild("OnUp").gameObject;
		this.buttonOnDown = base.transform.FindChild("OnDown").gameObject;
		this.buttonOffUp = base.transform.FindChild("OffUp").gameObject;
		this.buttonOffDown = base.transform.FindChild("OffDown").gameObject;
		this.buttonOnUp.SetActive(false);
		this.buttonOffUp.SetActive(false);
		this.buttonOnDown.SetActive(false);
		this.buttonOffDown.SetActive(false);
		// Any value but 1, including the unset default 0, counts as music on.
		if (PlayerPrefs.GetInt("musicOff") != 1)
		{
			this.buttonOnUp.SetActive(true);
		}
		else
		{
			this.buttonOffUp.SetActive(true);
		}
	}

	private void pressKey()
	{
		this.buttonOnUp.SetActive(false);
		this.buttonOffUp.SetActive(false);
		if (PlayerPrefs.GetInt("musicOff") != 1)
		{
			this.buttonOnDown.SetActive(true);
		}
		else
		{
			this.buttonOffDown.SetActive(true);
		}
		AudioManager.PlaySound(15);
	}

	private void upKey()
	{
		// The flip happens on release, so the down image still shows the old state.
		if (PlayerPrefs.GetInt("musicOff") != 1)
		{
			PlayerPrefs.SetInt("musicOff", 1);
			AudioManager.StopMusic();
		}
		else
		{
			PlayerPrefs.SetInt("musicOff", 0);
			AudioManager.PlayMusic();
		}
		this.buttonOnDown.SetActive(false);
		this.buttonOffDown.SetActive(false);
		// This reads back the value just written, so the up image matches the new state.
		if (PlayerPrefs.GetInt("musicOff") != 1)
		{
			this.buttonOnUp.SetActive(true);
		}
		else
		{
			this.buttonOffUp.SetActive(true);
		}
		AudioManager.PlaySound(16);
	}

	private void clickKey()
	{
	}

	private GameObject buttonOnUp;

	private GameObject buttonOnDown;

	private GameObject buttonOffUp;

	private GameObject buttonOffDown;
}
