/*
 * Shows a marker that tracks the ball's x once the ball rises above a set height, and hides it
 * otherwise.
 */
using UnityEngine;

public class BallIndicator : MonoBehaviour
{
	private Transform t;

	private Transform b;

	private GameObject graphicsGO;

	private float whenShow;

	private void Start()
	{
		t = base.transform;
		graphicsGO = t.FindChild("Indicator").gameObject;
		b = GameObject.Find("Ball").GetComponent<Ball>().physics;
		// The threshold is 6.2 world units, lowered to 6.0 on iOS devices that are not iPads.
		whenShow = 6.2f;
		if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("iPad") != 1)
		{
			whenShow -= 0.2f;
		}
	}

	private void Update()
	{
		// Looks up the ball's physics body again while the stored one is null, for example before
		// Ball.Start has chosen one; that frame draws nothing.
		if (b == null)
		{
			b = GameObject.Find("Ball").GetComponent<Ball>().physics;
		}
  else if (b.position.y > whenShow)
  {
   graphicsGO.SetActive(true);
   t.position = new Vector3(b.position.x, t.position.y, 0f);
  }
  else
  {
   graphicsGO.SetActive(false);
  }
	}
}
