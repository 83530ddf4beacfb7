/*
 * Hides the replay button at start. activateReplay shows it only when all four checks pass: on
 * iOS, replays on, a recording in progress and not low-end.
 */
using UnityEngine;

public class ReplayHandler : MonoBehaviour {

	GameObject rp;
	// Use this for initialization
	void Start () {
		rp=transform.FindChild("ButtonReplay").gameObject;
		rp.SetActive(false);
	}

	public void activateReplay(){
		if (PlayerPrefs.GetInt("isIOS")==1 && PlayerPrefs.GetInt("ReplaysOff")==0 && Everyplay.IsRecording() && PlayerPrefs.GetInt("lowend")!=1){
			rp.SetActive(true);
		}
	}
}
