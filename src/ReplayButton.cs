/*
 * Replay button whose release, not its click, plays back the last Everyplay recording. It first
 * stops recording if a recording is active. clickKey only restores the unpressed look.
 */
using UnityEngine;

public class ReplayButton : MonoBehaviour {
	
	GameObject buttonUp;
	GameObject buttonDown;
	// Use this for initialization
	void Start () {
		buttonUp=transform.FindChild("Up").gameObject;
		buttonDown=transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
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
		if (Everyplay.IsRecording()){
			Everyplay.StopRecording();
		}
		Everyplay.PlayLastRecording();
	}
	
	void clickKey(){
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
	}
}
