/*
 * Menu button that shows pressed and released visuals with sounds and, on click, plays the
 * "MenuMenu" state of the Animator two levels above it.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
	private GameObject buttonUp;

	private GameObject buttonDown;

	private Animator anim;

	private void Start()
	{
		buttonUp = base.transform.FindChild("Up").gameObject;
		buttonDown = base.transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		// The Animator holding the menu states must sit on this object's grandparent.
		anim = base.transform.parent.parent.GetComponent<Animator>();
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
		anim.Play("MenuMenu");
	}
}
