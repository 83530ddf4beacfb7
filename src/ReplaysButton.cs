/*
 * On/off toggle for the ReplaysOff setting, with four child states: on or off, each up or down. On
 * non-iOS or low-end devices Start forces replays off and deactivates the button. The rest of
 * Start still runs and sets the children. The setting flips in upKey; clickKey does nothing.
 */
using UnityEngine;

public class ReplaysButton : MonoBehaviour {

	GameObject buttonOnUp;
	GameObject buttonOnDown;
	GameObject buttonOffUp;
	GameObject buttonOffDown;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("isIOS")!=1 || PlayerPrefs.GetInt ("lowend") == 1){
			PlayerPrefs.SetInt("ReplaysOff",1);
			gameObject.SetActive(false);
		}
		buttonOnUp=transform.FindChild("OnUp").gameObject;
		buttonOnDown=transform.FindChild("OnDown").gameObject;
		buttonOffUp=transform.FindChild("OffUp").gameObject;
		buttonOffDown=transform.FindChild("OffDown").gameObject;
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);
		if (PlayerPrefs.GetInt("ReplaysOff")!=1){
			buttonOnUp.SetActive(true);
		}else{
			buttonOffUp.SetActive(true);
		}
	}
	
	void pressKey(){
		buttonOnUp.SetActive(false);
		buttonOffUp.SetActive(false);
		if (PlayerPrefs.GetInt("ReplaysOff")!=1){
			buttonOnDown.SetActive(true);
		}else{
			buttonOffDown.SetActive(true);
		}
		AudioManager.PlaySound(15);
	}
	
	/// <summary>
	/// The setting is flipped first, then the up state is read back so the shown child matches the
	/// new value.
	/// </summary>
	void upKey(){
		if (PlayerPrefs.GetInt("ReplaysOff")!=1){
			PlayerPrefs.SetInt("ReplaysOff",1);
		}else{
			PlayerPrefs.SetInt("ReplaysOff",0);
		}
		buttonOnDown.SetActive(false);
		buttonOffDown.SetActive(false);
		if (PlayerPrefs.GetInt("ReplaysOff")!=1){
			buttonOnUp.SetActive(true);
		}else{
			buttonOffUp.SetActive(true);
		}
		AudioManager.PlaySound(16);
	}
	
	void clickKey(){
	}
}
