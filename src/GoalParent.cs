using UnityEngine;
using System.Collections;

/// <summary>
/// Scores a goal, starts the replay and slow-motion, and then either ends the match or reloads the
/// scene.
/// </summary>
public class GoalParent : MonoBehaviour 
{
	private bool isP1G;
	public bool over;
	private Score score;
	private GameObject goalText;
	private ReplayHandler replay;

	void Start () 
	{	
		// instantiate
		if (transform.name == "Goal1" || transform.name == "Basket1")
		{
			isP1G = true;
			goalText = GameObject.Find("GoalRed");
		}
		else
		{
			goalText = GameObject.Find("GoalBlue");
		}
		
		// Get score and replay handler
		score = GameObject.Find("Score").GetComponent<Score>();
		replay = GameObject.Find("ReplayHandler").GetComponent<ReplayHandler>();
		
		// Set goaltext off
		if (goalText != null)
		{
			goalText.SetActive(false);
		}
	}
	
	public void doGoal()
	{
		// Play voice randomly
		if (Random.value < 0.15f && (PlayerPrefs.GetInt("P2Score") > 0 || PlayerPrefs.GetInt("P1Score") > 0))
		{
			AudioManager.PlaySound(Random.Range(22, 26));
		}
		else
		{
			AudioManager.PlaySound(7);
		}

		// count score
		if (isP1G)
		{
			PlayerPrefs.SetInt("P2Score", PlayerPrefs.GetInt("P2Score")+1);
			// The side that conceded gets the next kick-off.
			PlayerPrefs.SetInt("P1Starts", 1);
		}
		else
		{
			PlayerPrefs.SetInt("P1Score", PlayerPrefs.GetInt("P1Score")+1);
			PlayerPrefs.SetInt("P1Starts", 0);
		}
		
		// Check if replay is on and fire replay
		replay.activateReplay();
		
		// turn on goaltext
		goalText.SetActive(true);
		score.updateScore();
		
		// slow time
		float slow = 0.1f;
		// CameraFollow checks for exactly 0.1 to zoom on the goal, so this value must match.
		Time.timeScale = slow;
		Time.fixedDeltaTime = Time.timeScale * 0.02f;
		
		// make sure goal doesn't return more than once or does when gameover
		over = true;
		
		// check for game over or if endless.
		if (PlayerPrefs.GetInt("Endless") != 1 && PlayerPrefs.GetInt("GameOver") != 1 && (PlayerPrefs.GetInt("P1Score") == 5 || PlayerPrefs.GetInt("P2Score") == 5))
		{
			// game over state
			StartCoroutine(gameOver(0.13f));
		}
		else
		{
			// Reset the game via load scene or async if iOS
			if (PlayerPrefs.GetInt("isIOS") == 0)
			{
				// Waits are in scaled time, so at 0.1 scale 0.16 s is about 1.6 real seconds.
				StartCoroutine(resetScene(0.16f));
			}
			else
			{
				StartCoroutine(asyncReset(0.16f));
			}
		}
	}
	
	private IEnumerator resetScene(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Application.LoadLevel("SceneMain");
	}
	
	private IEnumerator asyncReset(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		AsyncOperation async = Application.LoadLevelAsync("SceneMain");
		yield return async;
	}
	
	private IEnumerator gameOver(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// GameOver is set after a short delay so the goal slow-motion plays first.
		PlayerPrefs.SetInt("GameOver", 1);
	}	
}
