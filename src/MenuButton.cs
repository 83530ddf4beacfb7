/*
 * Two-state menu button. It swaps its "Up" and "Down" children to show the press, plays sounds on
 * press and release, and on click loads the "SceneMenu" scene.
 */
using UnityEngine;

public class MenuButton : MonoBehaviour
{
	private void Start()
	{
		this.t = base.transform;
		this.buttonUp = base.transform.FindChild("Up").gameObject;
		this.buttonDown = base.transform.FindChild("Down").gameObject;
		this.buttonUp.SetActive(true);
		this.buttonDown.SetActive(false);
	}

	private void pressKey()
	{
		this.buttonUp.SetActive(false);
		this.buttonDown.SetActive(true);
		AudioManager.PlaySound(15);
	}

	private void upKey()
	{
		this.buttonUp.SetActive(true);
		this.buttonDown.SetActive(false);
		AudioManager.PlaySound(16);
	}

	private void clickKey()
	{
		this.buttonUp.SetActive(true);
		this.buttonDown.SetActive(false);
		Application.LoadLevel("SceneMenu");
		// Time.timeScale is global and survives scene loads, so it is set to the menu's 0.9 here.
		Time.timeScale = 0.9f;
	}

	private Transform t;

	private Vector3 hidePos;

	private GameObject buttonUp;

	private GameObject buttonDown;
}
