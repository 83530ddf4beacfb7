/*
 * Swaps the Up and Down child visuals as the button is pressed and released. On click it sets the
 * Continued preference and reloads SceneMain, which stops the end-of-match panel from showing
 * again.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour {

	private GameObject buttonUp;
	private GameObject buttonDown;

	void Start () 
	{	
		// find buttons
		buttonUp = transform.FindChild("Up").gameObject;
		buttonDown = transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		
		// correct for ipad
		if (PlayerPrefs.GetInt("isIOS") == 1)
		{
			if (PlayerPrefs.GetInt("iPad") == 1)
			{
				// Scales x toward the centre on iPad and outward on iPhone5Res; x = 2 becomes 1.74
				// or 2.3.
				transform.position = new Vector3(transform.position.x*0.87f, transform.position.y, transform.position.z);
			}
			else if (PlayerPrefs.GetInt("iPhone5Res") == 1)
			{
				transform.position = new Vector3(transform.position.x*1.15f, transform.position.y, transform.position.z);
			}
		}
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

		PlayerPrefs.SetInt("Continued", 1);
		Application.LoadLevel("SceneMain");		
	}
}
