/*
 * Press-and-release button that flips Screen.fullScreen on click; it hides itself when the isIOS
 * preference is 1.
 */
using UnityEngine;

public class FullscreenButton : MonoBehaviour
{
	private GameObject buttonUp;
	private GameObject buttonDown;

	void Start () 
	{
		// hide from other platforms
		if (PlayerPrefs.GetInt("isIOS") == 1)
		{
			gameObject.SetActive(false);
		}
		
		// find buttons
		buttonUp = transform.FindChild("Up").gameObject;
		buttonDown = transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
	}
	
	void pressKey()
	{
		buttonUp.SetActive(false);
		buttonDown.SetActive(true);
		AudioManager.PlaySound(15);
	}
	
	void upKey()
	{
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		AudioManager.PlaySound(16);
	}
	
	void clickKey()
	{
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		// Toggles rather than sets, so each click reverses the current mode.
		Screen.fullScreen = !Screen.fullScreen;
	}
}
