/*
 * Back-to-menu button with the same iOS x scaling as the rematch button. Once GameOver is 1 it
 * slides toward a spot 3 units above its start. Clicking stops this object's coroutines and loads
 * the menu scene.
 */
using UnityEngine;

public class ResetButton : MonoBehaviour {

	Transform t;
	Vector3 hidePos;
	GameObject buttonUp;
	GameObject buttonDown;
	// Use this for initialization
	void Start () {
		t=transform;
		buttonUp=transform.FindChild("Up").gameObject;
		buttonDown=transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		if (PlayerPrefs.GetInt("isIOS")==1){
			if (PlayerPrefs.GetInt("iPad")==1){
				t.position=new Vector3(t.position.x*0.87f,t.position.y,t.position.z);
			}else if (PlayerPrefs.GetInt("iPhone5Res")==1){
				t.position=new Vector3(t.position.x*1.15f,t.position.y,t.position.z);
			}
		}
		// Taken after the iOS shift, so the hide spot sits straight above the adjusted position.
		hidePos=t.position+Vector3.up*3;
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
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		StopAllCoroutines();
		Application.LoadLevel("SceneMenu");
	}
	
	void Update(){
		if (PlayerPrefs.GetInt ("GameOver")==1){
			// Lerp clamps its factor to 1. At 60 fps, 50×0.0167 ≈ 0.83 of the remaining gap closes
			// each frame, and any frame longer than 0.02 s snaps straight to hidePos.
			t.position=Vector3.Lerp(t.position,hidePos,50*Time.deltaTime);
		}
	}
}
