/*
 * Sets up each round when the scene loads: it restores time and gravity, stops replay recording,
 * refreshes the score, shows one of two button layouts and writes the round's modifier
 * preferences. A round where both scores are zero gets plain settings. Later rounds roll each
 * modifier from Random.value, and Info and Ground read the results.
 */
using UnityEngine;

public class Game : MonoBehaviour {

	private Score score;
	private GameObject onebutton;
	private GameObject twobuttons;
	
	void Start () 
	{		
		// Reset time
		StopAllCoroutines();
		Time.timeScale = 0.85F;
		// Scaling the fixed step by timeScale keeps physics at 50 steps per real second; 0.85
		// gives a step of 0.017.
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		// The int overload excludes the max, so the sideways pull is -1 or 0.
		Physics.gravity = new Vector3(Random.Range(-1, 1), -9.81f, 0);
		Physics2D.gravity = new Vector2(0, -20);
		
		// Turn off Everyplay if on
		if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("ReplaysOff") == 0 && PlayerPrefs.GetInt("lowend") != 1 && Everyplay.IsRecording())
		{
			// Stop recording
			Everyplay.StopRecording();	
		}

		// Set goalbox prefs
		PlayerPrefs.SetInt("Goaled", 0);
		
		// Get score
		score = transform.FindChild("Score").GetComponent<Score>();
		score.updateScore();
		
		// get buttons
		onebutton = GameObject.Find("OneButton");
		// GameObject.Find returns only active objects, so both layouts must be active when this
		// runs.
		twobuttons = GameObject.Find("TwoButtons");
		
		// Turn the correct buttons on
		if (PlayerPrefs.GetInt("TwoButtons") == 1)
		{
			twobuttons.SetActive(true);
			onebutton.SetActive(false);
		}
		else
		{
			twobuttons.SetActive(false);
			onebutton.SetActive(true);
		}
		
		// set outfits
		PlayerPrefs.SetInt("Outfit1", Random.Range(1, 6));
		PlayerPrefs.SetInt("Outfit2", Random.Range(1, 6));
		PlayerPrefs.SetInt("Outfit1G", Random.Range(1, 3));
		PlayerPrefs.SetInt("Outfit2G", Random.Range(1, 3));
		
		// Check for first round of round
		if (PlayerPrefs.GetInt("P1Score") == 0 && PlayerPrefs.GetInt("P2Score") == 0)
		{
			// Set some settings for the very first round
			PlayerPrefs.SetInt("Ground", 1);
			PlayerPrefs.SetInt("Ball", 0);
			PlayerPrefs.SetInt("Headless", 0);
			PlayerPrefs.SetInt("MiniGoals", 0);
			PlayerPrefs.SetInt("BigGoals", 0);
			PlayerPrefs.SetInt("Splits", 0);
			
		}
		else
		{
			// Set random global game variables 
			
			if (Random.value < 0.87f)
			{
				PlayerPrefs.SetInt("Splits", 0);
			}
			else
			{
				PlayerPrefs.SetInt("Splits", 1);
			}
			
			if (Random.value < 0.8f)
			{
				PlayerPrefs.SetInt("Ground", 1);
			}
			else
			{
				PlayerPrefs.SetInt("Ground", 2);
			}
			
			// Disabled if in basketball
			if (Random.value > 0.9f && PlayerPrefs.GetInt("bbOn") != 1)
			{
				PlayerPrefs.SetInt("MiniGoals", 1);
			}
			else
			{		
				PlayerPrefs.SetInt("MiniGoals", 0);
			}
			
			// Disabled if in basketball
			if (Random.value > 0.82f && PlayerPrefs.GetInt("bbOn") != 1 && PlayerPrefs.GetInt("MiniGoals") != 1)
			{
				PlayerPrefs.SetInt("BigGoals", 1);
			}
			else
			{
				PlayerPrefs.SetInt("BigGoals", 0);
			}
			
			
			float b = Random.value;
			// Ball comes out 2 for about 12 percent of rolls, 1 for 15 percent and 0 otherwise.
			if (b > 0.88f)
			{
				PlayerPrefs.SetInt("Ball", 2);
			}
			else if (b < 0.15f)
			{
				PlayerPrefs.SetInt("Ball", 1);
			}
			else
			{
				PlayerPrefs.SetInt("Ball", 0);
			}
			
			if (Random.value > 0.92f)
			{
				PlayerPrefs.SetInt("Headless", 1);
			}
			else
			{
				PlayerPrefs.SetInt("Headless", 0);
			}
		}
	}
}
