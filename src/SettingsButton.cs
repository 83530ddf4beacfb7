/*
 * Menu button that plays the "MenuSettings" state on the Animator of its grandparent. That object
 * must have an Animator, or clickKey has nothing to play.
 */
using UnityEngine;

public class SettingsButton : MonoBehaviour {

	GameObject buttonUp;
	GameObject buttonDown;
	Animator anim;

	// Use this for initialization
	void Start () {
		buttonUp=transform.FindChild("Up").gameObject;
		buttonDown=transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		anim=transform.parent.parent.GetComponent<Animator>();
	}
	
	void pressKey(){
		buttonUp.SetActive(false);
		buttonDown.SetActive(true);
		AudioManager.PlaySound(15);
	}
	
	void upKey(){
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		AudioManager.PlaySound(16);
	}
	
	void clickKey(){
		anim.Play("MenuSettings");
		
	}
}
