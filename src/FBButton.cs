/*
 * Press-and-release button that swaps its Up and Down child visuals and plays sounds 15 and 16. On
 * click it opens a fixed web page.
 */
using UnityEngine;

public class FBButton : MonoBehaviour 
{
	private GameObject buttonUp;
	private GameObject buttonDown;

	void Start () 
	{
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
