/*
 * On/off toggle for the sfxOff setting, built like the replays toggle. Press shows the down state
 * that matches the current value. Release plays the click sound and then flips the setting. The
 * shown child is then chosen from the new value.
 */
using UnityEngine;

public class SFXButton : MonoBehaviour {

	GameObject buttonOnUp;
	GameObject buttonOnDown;
	GameObject buttonOffUp;
	GameObject buttonOffDown;
	// Use this for initialization
	void Start () {
		buttonOnUp=transform.FindChild("OnUp").gameObject;
		buttonOnDown=transform.FindChild("OnDown").gameObject;
		buttonOffUp=transform.FindChild("OffUp").gameObject;
		buttonOffDown=transform.FindChild("OffDown").gameObject;
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);
		if (PlayerPrefs.GetInt("sfxOff")!=1){
			buttonOnUp.SetActive(true);
		}else{
			buttonOffUp.SetActive(true);
		}
	}
	
	void pressKey(){
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);
		AudioManager.PlaySound(15);
		if (PlayerPrefs.GetInt("sfxOff")!=1){
			buttonOnDown.SetActive(true);
		}else{
			buttonOffDown.SetActive(true);
		}
	}
	
	void upKey(){
		AudioManager.PlaySound(16);

		if (PlayerPrefs.GetInt("sfxOff")!=1){
			PlayerPrefs.SetInt("sfxOff",1);
		}else{
			PlayerPrefs.SetInt("sfxOff",0);
		}
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);
		if (PlayerPrefs.GetInt("sfxOff")!=1){
			buttonOnUp.SetActive(true);
		}else{
			buttonOffUp.SetActive(true);
		}
	}
	
	void clickKey(){
	}
}
