/*
 * Shows one control guide. It first picks the iOS or PC guide group and hides the other group.
 * Then it hides the group's four guides and shows one of them. Which one depends on the TwoButtons
 * and AI settings.
 */
using UnityEngine;

public class Ready : MonoBehaviour {
	Transform t;
	// Use this for initialization
	void Start () {
		t=transform;
		Transform guide;
		if (PlayerPrefs.GetInt("isIOS")==1){
			guide=t.FindChild("GuidesIOS");
			t.FindChild("GuidesPC").gameObject.SetActive(false);
		}else{
			guide=t.FindChild("GuidesPC");
			t.FindChild("GuidesIOS").gameObject.SetActive(false);
		}
		
		guide.FindChild("Guide1").gameObject.SetActive(false);
		guide.FindChild("Guide2").gameObject.SetActive(false);
		guide.FindChild("Guide1two").gameObject.SetActive(false);
		guide.FindChild("Guide2two").gameObject.SetActive(false);
		
		
		// Any TwoButtons value other than 1, including an unset 0, selects the one-button guides.
		if (PlayerPrefs.GetInt("TwoButtons")!=1){
			if(PlayerPrefs.GetInt("AI")==1){
				guide.FindChild("Guide1").gameObject.SetActive(true);
			}else{
				guide.FindChild("Guide2").gameObject.SetActive(true);
			}
		}else{
			if(PlayerPrefs.GetInt("AI")==1){
				guide.FindChild("Guide1two").gameObject.SetActive(true);
			}else{
				guide.FindChild("Guide2two").gameObject.SetActive(true);
			}
		}
	}
}
