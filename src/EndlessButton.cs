/*
 * Toggle button for the Endless preference with four child visuals: On and Off, each in an up and
 * a down state. Exactly one of them is active after Start and after each press or release.
 */
using UnityEngine;

public class EndlessButton : MonoBehaviour 
{
	private GameObject buttonOnUp;
	private GameObject buttonOnDown;
	private GameObject buttonOffUp;
	private GameObject buttonOffDown;
	
	void Start () 
	{	
		// find buttons
		buttonOnUp = transform.FindChild("OnUp").gameObject;
		buttonOnDown = transform.FindChild("OnDown").gameObject;
		buttonOffUp = transform.FindChild("OffUp").gameObject;
		buttonOffDown = transform.FindChild("OffDown").gameObject;
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);

		// show correct button
		if (PlayerPrefs.GetInt("Endless") == 1)
		{
			buttonOnUp.SetActive(true);
		}
		else
		{
			buttonOffUp.SetActive(true);
		}
	}
	
	void pressKey()
	{
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);

		if (PlayerPrefs.GetInt("Endless") == 1)
		{
			buttonOnDown.SetActive(true);
		}
		else
		{
			buttonOffDown.SetActive(true);
		}
		
		AudioManager.PlaySound(15);
	}
	
	void upKey()
	{
		// toggle
		if (PlayerPrefs.GetInt("Endless") == 1)
		{
			PlayerPrefs.SetInt("Endless", 0);
		}
		else 
		{
			PlayerPrefs.SetInt("Endless", 1);
		}
		
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);
		
		if (PlayerPrefs.GetInt("Endless") == 1)
		{
			buttonOnUp.SetActive(true);
		}
		else
		{
			buttonOffUp.SetActive(true);
		}

		AudioManager.PlaySound(16);
	}
	
	void clickKey()
	{
	}
}
