/*
 * Press-and-release button shown only when the isIOS preference is 1. Its click resets the Up and
 * Down visuals and opens a fixed web page.
 */
using UnityEngine;

public class GCButton : MonoBehaviour 
{
	private GameObject buttonUp;
	private GameObject buttonDown;

	void Start () 
	{
		// hide from other platforms
		if (PlayerPrefs.GetInt("isIOS") != 1)
		{
			// Start keeps running after deactivation, so the child lookups below still happen.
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
		Application.OpenURL("http://www.facebook.com/examplegamepage");
	}
}
