/*
 * Menu button that swaps its "Up" and "Down" child visuals with menu sounds on press and release,
 * and opens an app store page on click. When "isIOS" is 1 at start, it hides itself.
 */
using UnityEngine;

public class AppstoreButton : MonoBehaviour
{
	private GameObject buttonUp;

	private GameObject buttonDown;

	private void Start()
	{
		if (PlayerPrefs.GetInt("isIOS") == 1)
		{
			base.gameObject.SetActive(false);
		}
		buttonUp = base.transform.FindChild("Up").gameObject;
		buttonDown = base.transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
	}

	private void pressKey()
	{
		buttonUp.SetActive(false);
		buttonDown.SetActive(true);
		AudioManager.PlaySound(15);
	}

	private void upKey()
	{
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		AudioManager.PlaySound(16);
	}

	private void clickKey()
	{
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		Application.OpenURL("https://itunes.apple.com/app/id898568005");
	}
}
