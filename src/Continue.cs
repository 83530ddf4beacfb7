/*
 * Shows the end-of-match panel once a non-endless game is over and has not been continued. On the
 * first FixedUpdate that meets this, it picks the winner banner, the sound and the flawless badge.
 * After that it keeps the panel moved to (0, 3, -9).
 */
using UnityEngine;

public class Continue : MonoBehaviour {

	private Transform t;
	private GameObject blueWins;
	private GameObject redWins;
	private bool set;
	private GameObject winBalls;
	private GameObject flawless;
	
	void Start () 
	{
		t = transform;
		blueWins = t.FindChild("BlueWins").gameObject;
		redWins = t.FindChild("RedWins").gameObject;
		winBalls = t.FindChild("WinBalls").gameObject;
		flawless = t.FindChild("Flawless").gameObject;

		set = false;
		redWins.SetActive(false);
		blueWins.SetActive(false);
		winBalls.SetActive(false);
		flawless.SetActive(false);
	}
	
	void FixedUpdate () 
	{
		if (PlayerPrefs.GetInt("Endless") != 1 && PlayerPrefs.GetInt("GameOver") == 1 && PlayerPrefs.GetInt("Continued") != 1)
		{
			if (set == false)
			{
				// Only a strictly higher P2Score shows the red banner, so a tie goes to the blue
				// branch.
				if (PlayerPrefs.GetInt("P1Score") < PlayerPrefs.GetInt("P2Score"))
				{
					redWins.SetActive(true);
					AudioManager.PlaySound(18);
				}
				else
				{
					if (PlayerPrefs.GetInt("AI") == 1)
					{
						AudioManager.report("WinsV2", 1);
					}
					
					blueWins.SetActive(true);
					AudioManager.PlaySound(17);
				}
				
				// A score of zero on either side marks a flawless result, but it is reported only
				// when P1 leads against the AI.
				if (PlayerPrefs.GetInt("P1Score") == 0 || PlayerPrefs.GetInt("P2Score") == 0)
				{
					if (PlayerPrefs.GetInt("P1Score") > PlayerPrefs.GetInt("P2Score") && PlayerPrefs.GetInt("AI") == 1)
					{
						AudioManager.report("FlawlessWinsV2", 1);
					}
					
					AudioManager.PlaySoundDelayed(21, 1.2f);
					flawless.SetActive(true);
				}
			}
			
			winBalls.SetActive(true);
			set = true;
			t.position = Vector3.Lerp(t.position, new Vector3(0, 3, -9), 200*Time.deltaTime);
		}
	}
}
