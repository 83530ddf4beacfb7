/*
 * Collision relay on the ball's chosen physics child: it records which player touched the ball
 * last, keeps Ball's contact flags, switches to a no-bounce material against players, and starts
 * out-of-bounds handling.
 */
using UnityEngine;

public class BallCol : MonoBehaviour
{
	private Ball ball;

	private void Start()
	{
		ball = base.transform.parent.GetComponent<Ball>();
	}

	private void OnCollisionEnter2D(Collision2D col)
	{
		// No hit sound plays during the 0.1 slow motion; squared speed is passed as the volume
		// input.
		if (Time.timeScale != 0.1f)
		{
			AudioManager.PlayBallSound(ball.r.velocity.sqrMagnitude);
		}
		if (col.transform.tag == ball.p1)
		{
			// "P1Last" 1 means P1 touched last; Ball.spawn reads it to pick the serving side.
			PlayerPrefs.SetInt("P1Last", 1);
			ball.touchingP1 = true;
			ball.r.collider2D.sharedMaterial = ball.noBounceMat;
		}
		else if (col.transform.tag == ball.p2)
		{
			PlayerPrefs.SetInt("P1Last", 0);
			ball.touchingP2 = true;
			ball.r.collider2D.sharedMaterial = ball.noBounceMat;
		}
		else if (col.transform.tag == ball.ground)
		{
			ball.grounded = true;
			ball.r.collider2D.sharedMaterial = ball.normalMat;
		}
  else
  {
   ball.r.collider2D.sharedMaterial = ball.normalMat;
  }
	}

	private void OnCollisionExit2D(Collision2D col)
	{
		if (col.transform.tag == ball.p1)
		{
			ball.touchingP1 = false;
		}
		else if (col.transform.tag == ball.p2)
		{
			ball.touchingP2 = false;
		}
		else if (col.transform.tag == ball.ground)
		{
			ball.grounded = false;
		}
	}

	private void OnTriggerEnter2D(Collider2D col)
	{
		// The OutOfBounds and GameOver checks let this fire only once per point; Ball.spawn clears
		// the flag again after the reload.
		if (col.transform.tag == ball.bounds && PlayerPrefs.GetInt("OutOfBounds") != 1 && PlayerPrefs.GetInt("GameOver") != 1)
		{
			PlayerPrefs.SetInt("OutOfBounds", 1);
			ball.oob.SetActive(true);
			// When "isIOS" is 0 the scene reloads synchronously, otherwise asynchronously, in both
			// cases after 0.55 s.
			if (PlayerPrefs.GetInt("isIOS") == 0)
			{
				StartCoroutine(ball.resetScene(0.55f));
			}
   else
   {
    StartCoroutine(ball.asyncReset(0.55f));
   }
			AudioManager.PlaySound(5);
		}
	}
}
