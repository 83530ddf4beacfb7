/*
 * Forwards presses and releases to two PlayerMenu components, p and g, which Start looks up by
 * object name for player one or player two. Each frame, Update reads the TwoButtons preference.
 * With one button, a single key drives both components together; with two buttons, separate keys
 * drive each one. When p reports a player-two AI side, random rolls, raised by the components'
 * aiTriggered flags, issue the presses instead of the keyboard. Start must have run before Update,
 * because p and g stay null until then.
 */
using System;
using UnityEngine;

public class InputReceiverMenu : MonoBehaviour
{
	private void Start()
	{
		// Any other object name binds to the P2 objects, so a misnamed receiver drives player two.
		if (base.transform.name == "P1InputReceiver")
		{
			this.p = GameObject.Find("P1").GetComponent<PlayerMenu>();
			this.g = GameObject.Find("P1G").GetComponent<PlayerMenu>();
		}
		else
		{
			this.p = GameObject.Find("P2").GetComponent<PlayerMenu>();
			this.g = GameObject.Find("P2G").GetComponent<PlayerMenu>();
		}
	}

	private void pressKey()
	{
		this.p.pressKey();
		this.g.pressKey();
	}

	private void releaseKey()
	{
		this.p.releaseKey();
		this.g.releaseKey();
	}

	private void pressKeyG()
	{
		this.g.pressKey();
	}

	private void releaseKeyG()
	{
		this.g.releaseKey();
	}

	private void pressKeyP()
	{
		this.p.pressKey();
	}

	private void releaseKeyP()
	{
		this.p.releaseKey();
	}

	private void Update()
	{
		if (PlayerPrefs.GetInt("TwoButtons") == 0)
		{
			if (!this.p.isP1 && this.p.isAI)
			{
				// Each Random.value call is a fresh roll. A triggered AI presses with a 70% chance
				// per frame; an untriggered one presses with about 0.01 × 0.7 = 0.7%.
				if ((this.p.aiTriggered || this.g.aiTriggered || UnityEngine.Random.value < 0.01f) && UnityEngine.Random.value > 0.3f)
				{
					this.p.pressKey();
					this.g.pressKey();
				}
				else if (UnityEngine.Random.value < 0.05f)
				{
					this.p.releaseKey();
					this.g.releaseKey();
				}
				// This 1% release roll runs even after a press in the same frame, so a held AI key
				// is sometimes dropped.
				if (UnityEngine.Random.value < 0.01f)
				{
					this.p.releaseKey();
					this.g.releaseKey();
				}
			}
		}
		else if (PlayerPrefs.GetInt("TwoButtons") == 1)
		{
			if (!this.p.isP1 && this.p.isAI)
			{
				if ((this.p.aiTriggered || UnityEngine.Random.value < 0.01f) && UnityEngine.Random.value > 0.3f)
				{
					this.p.pressKey();
				}
				else if (UnityEngine.Random.value < 0.05f)
				{
					this.p.releaseKey();
				}
			}
			if (!this.p.isP1 && this.p.isAI)
			{
				if ((this.g.aiTriggered || UnityEngine.Random.value < 0.01f) && UnityEngine.Random.value > 0.3f)
				{
					this.g.pressKey();
				}
				else if (UnityEngine.Random.value < 0.05f)
				{
					this.g.releaseKey();
				}
			}
		}
		// GetInt returns 0 for an unset key, so any value but 1 means one-button play.
		if (PlayerPrefs.GetInt("TwoButtons") != 1)
		{
			if (this.p.isP1)
			{
				if (Input.GetKey(KeyCode.UpArrow))
				{
					this.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.UpArrow))
				{
					this.releaseKey();
				}
			}
			else if (!this.p.isAI)
			{
				if (Input.GetKey(KeyCode.W))
				{
					this.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.W))
				{
					this.releaseKey();
				}
			}
		}
		else
		{
			if (this.g.isP1 && this.g.isG)
			{
				if (Input.GetKey(KeyCode.RightArrow))
				{
					this.g.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.RightArrow))
				{
					this.g.releaseKey();
				}
			}
			if (this.p.isP1 && !this.p.isG)
			{
				if (Input.GetKey(KeyCode.LeftArrow))
				{
					this.p.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.LeftArrow))
				{
					this.p.releaseKey();
				}
			}
			if (!this.g.isAI && !this.g.isP1 && this.g.isG)
			{
				if (Input.GetKey(KeyCode.A))
				{
					this.g.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.A))
				{
					this.g.releaseKey();
				}
			}
			if (!this.p.isAI && !this.p.isP1 && !this.p.isG)
			{
				if (Input.GetKey(KeyCode.D))
				{
					this.p.pressKey();
				}
				if (Input.GetKeyUp(KeyCode.D))
				{
					this.p.releaseKey();
				}
			}
		}
	}

	private PlayerMenu p;

	private PlayerMenu g;
}
