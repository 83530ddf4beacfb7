/*
 * Moves the orthographic camera sideways after the ball and eases its zoom every frame. Start
 * caches the ball's physics Transform, a base zoom and a fixed height. Update then picks one of
 * three follow modes from the time scale and the GameOver preference.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	private Transform b;
	private Transform t;
	private Camera c;
	/// <summary>
	/// Base orthographic size that Update eases back to. The extra 0.3 added at the end of Start is
	/// not stored here, so the camera relaxes back toward this value.
	/// </summary>
	private float oz;
	private float y;
    
	private void Start()
	{
		t = transform;

		// Find Ball
		b = GameObject.Find("Ball").GetComponent<Ball>().physics;
		
		// Get camera component
		c = t.GetComponent<Camera>();
		
		// Set zoom amount
		oz = c.orthographicSize;

		// Check for orientation
		if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("iPad") == 1)
		{
				oz += 0.2f;
				c.orthographicSize = oz;	
		}

		// Cache original y pos
		y = t.position.y;
		
		if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("iPad") != 1)
		{
			y -= 0.2f;
		}
		
		// Correct zoom to avoid green top stripe
		c.orthographicSize += 0.3f;
	}
	
	private void Update()
	{
		if (b == null)
		{
			b = GameObject.Find("Ball").GetComponent<Ball>().physics;
		}
		else
		{
			// Check for goals and game over
			if (Time.timeScale == 0.1f && PlayerPrefs.GetInt("GameOver") != 1)
			{
				c.orthographicSize = Mathf.Lerp(c.orthographicSize, oz-0.7f, 20*Time.deltaTime);				
				// Ball x is divided by 4 here, by 7 at game over and by 9 in normal play. A ball
				// at x = 9 gives targets of 2.25, about 1.29 and 1.
				t.position = Vector3.Lerp(t.position, new Vector3(b.position.x/4, y, -10), 13*Time.deltaTime);
			}
			else if (PlayerPrefs.GetInt("GameOver") == 1)
			{
				c.orthographicSize = Mathf.Lerp(c.orthographicSize, oz, 10*Time.deltaTime);
				t.position = Vector3.Lerp(t.position, new Vector3(b.position.x/7, y, -10), 10*Time.deltaTime);
			}
			else
			{
				c.orthographicSize = Mathf.Lerp(c.orthographicSize, oz, 1*Time.deltaTime);
				t.position = Vector3.Lerp(t.position, new Vector3(b.position.x/9, y, -10), 10*Time.deltaTime);
			}
		}
	}
}
