/*
 * Sets up the match ball: picks one of three physics children from the "Ball" preference, keeps
 * the body kinematic and hidden, then runs a spawn sequence that positions it, flashes it and
 * finally releases it. The first serve of a match waits in FixedUpdate until both "P1Ready" and
 * "P2Ready" are 1; other serves start straight from Start. While the ball is free, FixedUpdate
 * keeps slow balls moving and spins the graphic. BallCol calls resetScene or asyncReset to reload
 * the main scene after the ball leaves the bounds.
 */
using UnityEngine;
using System.Collections;

public class Ball : MonoBehaviour
{
	private Transform t;

	public Rigidbody2D r;

	public PhysicsMaterial2D normalMat;

	public PhysicsMaterial2D noBounceMat;

	private float constantSpeed;

	private Transform graphic;

	private GameObject graphicGO;

	public bool grounded;

	public bool touchingP1;

	public bool touchingP2;

	private GameObject ready;

	private GameObject info;

	private GameObject modeFTF;

	private GameObject modeEndless;

	public GameObject oob;

	private float alwaysMove;

	private bool isAmerican;

	public Transform physics;

	private Transform p1spawn;

	private Transform p2spawn;

	public string p1 = "P1";

	public string p2 = "P2";

	public string bounds = "LevelBounds";

	public string ground = "Ground";

	private void Start()
	{
		t = base.transform;
		p1spawn = GameObject.Find("Spawn1").transform;
		p2spawn = GameObject.Find("Spawn2").transform;
		// "Ball" value 2 selects the beach body and 1 the American body; any other value selects
		// the European body. The unused bodies are disabled.
		if (PlayerPrefs.GetInt("Ball") == 2)
		{
			physics = t.FindChild("PhysicsBeach");
			isAmerican = false;
			t.FindChild("PhysicsAmerican").gameObject.SetActive(false);
			t.FindChild("PhysicsEuropean").gameObject.SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Ball") == 1)
		{
			physics = t.FindChild("PhysicsAmerican");
			isAmerican = true;
			t.FindChild("PhysicsEuropean").gameObject.SetActive(false);
			t.FindChild("PhysicsBeach").gameObject.SetActive(false);
		}
		else
		{
			physics = t.FindChild("PhysicsEuropean");
			isAmerican = false;
			t.FindChild("PhysicsAmerican").gameObject.SetActive(false);
			t.FindChild("PhysicsBeach").gameObject.SetActive(false);
		}
		// r and normalMat come from the chosen child, so other scripts must read them only after
		// this Start.
		r = physics.rigidbody2D;
		normalMat = physics.collider2D.sharedMaterial;
		r.isKinematic = true;
		graphic = physics.FindChild("BallGraphic");
		graphicGO = graphic.gameObject;
		graphicGO.SetActive(false);
		ready = GameObject.Find("Ready");
		info = GameObject.Find("Info");
		modeFTF = GameObject.Find("ModeFTF");
		modeEndless = GameObject.Find("ModeEndless");
		modeFTF.SetActive(false);
		modeEndless.SetActive(false);
		info.SetActive(false);
		oob = GameObject.Find("OOB");
		oob.SetActive(false);
		// With JustStarted at 0 the serve begins at once and the Ready prompt is hidden; otherwise
		// FixedUpdate waits for both players.
		if (PlayerPrefs.GetInt("JustStarted") == 0)
		{
			StartCoroutine(spawn());
			ready.SetActive(false);
		}
		// A higher minimum speed and push apply when "bbOn" is set, unless low gravity is on.
		if (PlayerPrefs.GetInt("bbOn") == 1 && PlayerPrefs.GetInt("LowG") != 1)
		{
			alwaysMove = 0.8f;
			constantSpeed = 0.17f;
		}
		else
		{
			alwaysMove = 0.5f;
			constantSpeed = 0.1f;
		}
	}

	private IEnumerator spawn()
	{
		// After an out-of-bounds, the side that did not touch the ball last serves: "P1Last" 0
		// means P2 touched last, so the ball goes to Spawn1.
		if (PlayerPrefs.GetInt("OutOfBounds") == 1)
		{
			if (PlayerPrefs.GetInt("P1Last") == 0)
			{
				t.position = p1spawn.position;
			}
			else
			{
				t.position = p2spawn.position;
			}
		}
		else if (PlayerPrefs.GetInt("P1Starts") == 1)
		{
			t.position = p1spawn.position;
		}
		else
		{
			t.position = p2spawn.position;
		}
		// Cleared here so BallCol can flag the next out-of-bounds.
		PlayerPrefs.SetInt("OutOfBounds", 0);
		// On the first serve the mode banner and its sound play, with a 0.4 s pause for endless
		// and 0.9 s otherwise; other serves show the info panel instead.
		if (PlayerPrefs.GetInt("JustStarted") == 1)
		{
			if (PlayerPrefs.GetInt("Endless") == 1)
			{
				modeEndless.SetActive(true);
				AudioManager.PlaySound(20);
				yield return new WaitForSeconds(0.4f);
			}
			else
			{
				modeFTF.SetActive(true);
				AudioManager.PlaySound(19);
				yield return new WaitForSeconds(0.9f);
			}
		}
  else
  {
   info.SetActive(true);
  }
		// Blinks the graphic in 0.1 s steps, with the whistle on the first reveal: seven waits,
		// 0.7 s in total, before the body turns dynamic.
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(true);
	 // Replay recording starts only on iOS, with replays on, not on a low-end device, and when not
	 // already recording.
	 if (PlayerPrefs.GetInt("isIOS") == 1 && PlayerPrefs.GetInt("ReplaysOff") == 0 && PlayerPrefs.GetInt("lowend") != 1 && !Everyplay.IsRecording())
	 {
		Everyplay.StartRecording();
	 }
		AudioManager.PlaySound(14);
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		graphicGO.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		r.isKinematic = false;
	}

	private void FixedUpdate()
	{
		if (!r.isKinematic)
		{
			// With alwaysMove at 0.5, any speed below about 0.71 gets 0.1 added along its
			// direction each physics step unless a player touches the ball. A ball at rest has a
			// zero normalized velocity and gets nothing.
			if (r.velocity.sqrMagnitude < alwaysMove && !touchingP1 && !touchingP2)
			{
				r.velocity += constantSpeed * r.velocity.normalized;
			}
			if (!isAmerican)
			{
				// Spin follows horizontal speed; multiplying by timeScale slows the spin during
				// slow motion.
				graphic.Rotate(0f, 0f, -r.velocity.x * 2f * Time.timeScale);
			}
		}
  else if (PlayerPrefs.GetInt("JustStarted") == 1 && PlayerPrefs.GetInt("P1Ready") == 1 && PlayerPrefs.GetInt("P2Ready") == 1)
  {
   // Reached only while the ball is still kinematic on the first serve; clearing JustStarted makes
   // this start spawn once.
   StartCoroutine(spawn());
   PlayerPrefs.SetInt("JustStarted", 0);
   ready.SetActive(false);
  }
	}

	public IEnumerator asyncReset(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// asyncReset loads the main scene in the background after the delay, whereas resetScene
		// loads it synchronously.
		AsyncOperation async = Application.LoadLevelAsync("SceneMain");
		yield return async;
	}

	public IEnumerator resetScene(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevel("SceneMain");
	}
}
