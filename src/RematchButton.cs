/*
 * Rematch button that swaps its Up and Down children to show a pressed state. On click it resets
 * the match state in PlayerPrefs and reloads the main scene. On iOS its x position is scaled for
 * the screen type: iPad by 0.87 and iPhone5Res by 1.15, so an x of 4 becomes 3.48 or 4.6.
 */
using UnityEngine;

public class RematchButton : MonoBehaviour {
	
	GameObject buttonUp;
	GameObject buttonDown;

	// Use this for initialization
	void Start () {
		buttonUp=transform.FindChild("Up").gameObject;
		buttonDown=transform.FindChild("Down").gameObject;
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		if (PlayerPrefs.GetInt("isIOS")==1){
			if (PlayerPrefs.GetInt("iPad")==1){
				transform.position=new Vector3(transform.position.x*0.87f,transform.position.y,transform.position.z);
			}else if (PlayerPrefs.GetInt("iPhone5Res")==1){
				transform.position=new Vector3(transform.position.x*1.15f,transform.position.y,transform.position.z);
			}
		}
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
	
	/// <summary>
	/// Resets both scores and the game-over flags and chooses at random which player starts (0 or
	/// 1). JustStarted=1 makes the player figures clear their ready flags when the scene loads.
	/// </summary>
	void clickKey(){
		buttonUp.SetActive(true);
		buttonDown.SetActive(false);
		Time.timeScale=0.9f;
		PlayerPrefs.SetInt("GameOver",0);
		PlayerPrefs.SetInt("Continued",0);

		PlayerPrefs.SetInt("P1Score",0);
		PlayerPrefs.SetInt("P2Score",0);
		PlayerPrefs.SetInt("P1Starts", Random.Range(0,2));
		AudioManager.PlaySound(8);
		PlayerPrefs.SetInt("JustStarted",1);
		Application.LoadLevel("SceneMain");
	}
}
