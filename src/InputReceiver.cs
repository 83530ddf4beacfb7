using UnityEngine;

/// <summary>
/// Forwards input to a field player and goalie for one side and drives the computer opponent.
/// </summary>
public class InputReceiver : MonoBehaviour 
{
	
	private Player p;
	private Player g;
	
	void Start () 
	{
		// Find players
		if (transform.name == "P1InputReceiver")
		{
			p = GameObject.Find("P1").GetComponent<Player>();
			g = GameObject.Find("P1G").GetComponent<Player>();
		}
		else
		{
			p = GameObject.Find("P2").GetComponent<Player>();
			g = GameObject.Find("P2G").GetComponent<Player>();
		}
	}
	
	void pressKey()
	{
		p.pressKey();
		g.pressKey();
	}
	
	void releaseKey()
	{
		p.releaseKey();
		g.releaseKey();
	}

	void pressKeyG()
	{
		g.pressKey();
	}
	
	void releaseKeyG()
	{
		g.releaseKey();
	}
	
	void pressKeyP()
	{
		p.pressKey();
	}
	
	void releaseKeyP()
	{
		p.releaseKey();
	}
	
	// TIP! FixedUpdate = Framerate independent
	void FixedUpdate()
	{
		// This is the AI for when there's 1 button to both goalies
		if (PlayerPrefs.GetInt("TwoButtons") == 0)
		{
			// Only player two can be AI, and it waits until player one is ready.
			if (p.isP1 == false && p.isAI == true && PlayerPrefs.GetInt("P1Ready") == 1)
			{
				// Pressing happens on about 40% of steps when triggered, or rarely at random
				// otherwise.
				if ((p.aiTriggered == true || g.aiTriggered == true || Random.value < 0.02f) && Random.value < 0.4f)
				{
					p.pressKey();
					g.pressKey();
				}
				else if (Random.value < 0.05f)
				{
					p.releaseKey();
					g.releaseKey();
				}
				
				// This release check runs on every step, so a held press can never last
				// indefinitely.
				if (Random.value < 0.01f)  // Avoid forever Input
				{
					p.releaseKey();
					g.releaseKey();
				}
			}
		}
		// This is the AI for when there's one button for each goalie
		else if (PlayerPrefs.GetInt("TwoButtons") == 1)
		{
			if (p.isP1 == false && p.isAI == true && PlayerPrefs.GetInt("P1Ready") == 1)
			{
				if ((p.aiTriggered == true || Random.value < 0.02f) && Random.value < 0.4f)
				{
					p.pressKey();
				}
				else if (Random.value < 0.05f)
				{
					p.releaseKey();
				}
			}
			if (p.isP1 == false && p.isAI == true && PlayerPrefs.GetInt("P1Ready") == 1)
			{
				if ((g.aiTriggered == true || Random.value < 0.02f) && Random.value < 0.4f)
				{
					g.pressKey();
				}
				else if (Random.value < 0.05f)
				{
					g.releaseKey();
				}
			}
		}
	}
	
	// Handle key input
	void Update () 
	{
		// this is for the one button control
		if (PlayerPrefs.GetInt("TwoButtons") != 1)
		{
			// Player one
			if (p.isP1 == true && Input.GetKey(KeyCode.UpArrow)) pressKey();
			// GetKey keeps pressing each frame while held; GetKeyUp releases once.
			if (p.isP1 == true && Input.GetKeyUp(KeyCode.UpArrow)) releaseKey();
			
			// Player two
			if (p.isP1 == false && p.isAI == false && Input.GetKey(KeyCode.W)) pressKey();
			if (p.isP1 == false && p.isAI == false && Input.GetKeyUp(KeyCode.W)) releaseKey();
		}
		// for the outdated two button control
		else
		{
			// CONTROLS HARD CODED!!! (Too BAD)

			// Player one goalie
			if (g.isP1 == true && g.isG == true && Input.GetKey(KeyCode.RightArrow)) g.pressKey();
			if (g.isP1 == true && g.isG == true && Input.GetKeyUp(KeyCode.RightArrow)) g.releaseKey();		
			
			// Player one
			if (p.isP1 == true && p.isG == false && Input.GetKey(KeyCode.LeftArrow)) p.pressKey();
			if (p.isP1 == true && p.isG == false && Input.GetKeyUp(KeyCode.LeftArrow)) p.releaseKey();			
			
			// Player two goalie
			if (g.isAI == false && g.isP1 == false && g.isG == true && Input.GetKey(KeyCode.A)) g.pressKey();
			if (g.isAI == false && g.isP1 == false && g.isG == true && Input.GetKeyUp(KeyCode.A)) g.releaseKey();
			
			// Player two
			if (p.isAI == false && p.isP1 == false && p.isG == false && Input.GetKey(KeyCode.D)) p.pressKey();
			if (p.isAI == false && p.isP1 == false && p.isG == false && Input.GetKeyUp(KeyCode.D)) p.releaseKey();
		}
	}
}
