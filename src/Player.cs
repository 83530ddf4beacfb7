/*
 * Player body built from Rigidbody2D parts joined by HingeJoint2D motors. Start reads the side and
 * role from the object name, picks this player's on-screen button by TwoButtons mode, caches the
 * joints, applies the Headless and Splits options, randomises the looks and gives an initial spin.
 * pressKey drives the leg and arm motors into a kick and may start a jump; releaseKey reverses the
 * motors and re-arms the jump. FixedUpdate switches the torso's mass and centre of mass between
 * grounded and airborne values and adds a delayed second jump impulse. Readiness is shared through
 * PlayerPrefs keys.
 */
using System;
using UnityEngine;

public class Player : MonoBehaviour
{
	/// <summary>
	/// Picks a random hair sprite, skin colour and hair colour, then paints every scene object
	/// carrying this player's skin tag.
	/// </summary>
	private void updateLooks()
	{
		tk2dSprite hair = this.t.FindChild("Head").FindChild("Hair").GetComponent<tk2dSprite>();
		// The int Range excludes its upper bound, so the sprite names run from "hair1" to
		// "hair11".
		int hairType = UnityEngine.Random.Range(1, 12);
		hair.SetSprite("hair" + hairType);
		Color skinColor;
		int skinType;
		// With bbOn, types 5 to 16 all reach the final else, so 12 of 17 rolls give that skin.
		// Without it, only type 5 does, 1 roll in 6.
		if (PlayerPrefs.GetInt("bbOn") == 1)
		{
			skinType = UnityEngine.Random.Range(0, 17);
		}
		else
		{
			skinType = UnityEngine.Random.Range(0, 6);
		}
		// This default hair colour stays unless a branch below overrides it. Types 4 and 5+
		// override it only on a 20% or 2% roll.
		hair.color = new Color(0.28235295f, 0.21568628f, 0.15686275f, 1f);
		float hairRoll = UnityEngine.Random.value;
		if (skinType == 0 || skinType == 1)
		{
			skinColor = new Color(0.96862745f, 0.88235295f, 0.7411765f, 1f);
			if (hairRoll < 0.25f)
			{
				hair.color = new Color(0.4745098f, 0.37254903f, 0.2f, 1f);
			}
			else if (hairRoll < 0.5f)
			{
				hair.color = new Color(0.64705884f, 0.4509804f, 0.23137255f, 1f);
			}
			else if (hairRoll < 0.75f)
			{
				hair.color = new Color(0.4627451f, 0.28235295f, 0.1764706f, 1f);
			}
			else
			{
				hair.color = new Color(0.9647059f, 0.84313726f, 0.31764707f, 1f);
			}
		}
		else if (skinType == 2)
		{
			skinColor = new Color(0.92941177f, 0.7176471f, 0.43529412f, 1f);
			if (hairRoll < 0.25f)
			{
				hair.color = new Color(0.4745098f, 0.37254903f, 0.2f, 1f);
			}
			else if (hairRoll < 0.5f)
			{
				hair.color = new Color(0.64705884f, 0.4509804f, 0.23137255f, 1f);
			}
			else if (hairRoll < 0.75f)
			{
				hair.color = new Color(0.4627451f, 0.28235295f, 0.1764706f, 1f);
			}
			else
			{
				hair.color = new Color(0.9647059f, 0.84313726f, 0.31764707f, 1f);
			}
		}
		else if (skinType == 3)
		{
			skinColor = new Color(0.95686275f, 0.7764706f, 0.56078434f, 1f);
			if (hairRoll < 0.33f)
			{
				hair.color = new Color(0.4745098f, 0.37254903f, 0.2f, 1f);
			}
			else if (hairRoll < 0.66f)
			{
				hair.color = new Color(0.5647059f, 0.4509804f, 0.14117648f, 1f);
			}
			else
			{
				hair.color = new Color(0.4627451f, 0.28235295f, 0.1764706f, 1f);
			}
		}
		else if (skinType == 4)
		{
			skinColor = new Color(0.83137256f, 0.6431373f, 0.4745098f, 1f);
			if (hairRoll < 0.2f)
			{
				hair.color = new Color(0.6392157f, 0.49019608f, 0.23137255f, 1f);
			}
		}
		else
		{
			skinColor = new Color(0.5647059f, 0.41960785f, 0.23529412f, 1f);
			if (hairRoll < 0.02f)
			{
				hair.color = new Color(0.6392157f, 0.49019608f, 0.23137255f, 1f);
			}
		}
		// A 1-in-10,000 roll overrides the skin colour for any type.
		if (UnityEngine.Random.value < 0.0001f)
		{
			skinColor = new Color(0.58431375f, 0.7490196f, 0.2901961f, 1f);
		}
		GameObject[] skinParts;
		// isP1 and isG are set in Start before this call. FindGameObjectsWithTag searches the
		// whole scene, not just this player's children.
		if (this.isP1 && !this.isG)
		{
			skinParts = GameObject.FindGameObjectsWithTag("SkinP1");
		}
		else if (!this.isP1 && !this.isG)
		{
			skinParts = GameObject.FindGameObjectsWithTag("SkinP2");
		}
		else if (this.isP1 && this.isG)
		{
			skinParts = GameObject.FindGameObjectsWithTag("SkinP1G");
		}
		else
		{
			skinParts = GameObject.FindGameObjectsWithTag("SkinP2G");
		}
		foreach (GameObject skinPart in skinParts)
		{
			skinPart.GetComponent<tk2dSprite>().color = skinColor;
		}
	}

	private void Update()
	{
	}

	private void Start()
	{
		this.t = base.transform;
		// P1B counts as player one but not as G. Any other name is treated as player two.
		if (this.t.name == "P1" || this.t.name == "P1G" || this.t.name == "P1B")
		{
			this.isP1 = true;
		}
		if (this.t.name == "P1G" || this.t.name == "P2G")
		{
			this.isG = true;
		}
		Transform button;
		// With one button, both body parts of a side share Button1 or Button2. The inverter is +1
		// for player one and −1 for player two, which mirrors every motor speed and torque.
		if (PlayerPrefs.GetInt("TwoButtons") == 0)
		{
			if (this.isP1)
			{
				button = GameObject.Find("Button1").transform;
				this.inverter = 1f;
			}
			else
			{
				button = GameObject.Find("Button2").transform;
				this.inverter = -1f;
			}
		}
		else if (!this.isG)
		{
			if (this.isP1)
			{
				button = GameObject.Find("Button1p").transform;
				this.inverter = 1f;
			}
			else
			{
				button = GameObject.Find("Button2p").transform;
				this.inverter = -1f;
			}
		}
		else if (this.isP1)
		{
			button = GameObject.Find("Button1g").transform;
			this.inverter = 1f;
		}
		else
		{
			button = GameObject.Find("Button2g").transform;
			this.inverter = -1f;
		}
		this.buttonUp = button.FindChild("Up").gameObject;
		this.buttonDown = button.FindChild("Down").gameObject;
		this.buttonUp.SetActive(true);
		this.buttonDown.SetActive(false);
		this.torsoT = this.t.FindChild("Torso");
		this.torsoBox = this.torsoT.GetComponent<BoxCollider2D>();
		this.torso = this.torsoT.rigidbody2D;
		this.torso.centerOfMass = new Vector2(0f, this.com1);
		this.torso.mass = 45f;
		this.head = this.t.FindChild("Head").rigidbody2D;
		this.headCol = this.torsoT.FindChild("HeadCol").gameObject;
		this.legJoint = this.t.FindChild("LegKick").GetComponent<HingeJoint2D>();
		this.legMotor = this.legJoint.motor;
		this.leg2Joint = this.t.FindChild("Leg").GetComponent<HingeJoint2D>();
		this.leg2Motor = this.leg2Joint.motor;
		this.headJoint = this.t.FindChild("Head").GetComponent<HingeJoint2D>();
		this.armBJoint = this.t.FindChild("ArmB").GetComponent<HingeJoint2D>();
		this.armBMotor = this.armBJoint.motor;
		this.armFJoint = this.t.FindChild("ArmF").GetComponent<HingeJoint2D>();
		this.armFMotor = this.armFJoint.motor;
		// Only player two can be AI, and only when the AI preference is 1.
		if (!this.isP1 && PlayerPrefs.GetInt("AI") == 1)
		{
			this.isAI = true;
		}
		else
		{
			this.isAI = false;
		}
		// com1 and com2 are the torso's grounded and airborne centre-of-mass heights. Headless
		// scales them by 0.85, so −1.6 becomes −1.36 and −0.2 becomes −0.17.
		this.com1 = -1.6f;
		this.com2 = -0.2f;
		if (PlayerPrefs.GetInt("Headless") == 1)
		{
			this.com1 *= 0.85f;
			this.com2 *= 0.85f;
		}
		this.updateLooks();
		// Whichever Leg limit has a magnitude of exactly 6 (max is checked first) is widened
		// tenfold, for example −6 to −60. The press speed of the Leg motor also rises from 300 to
		// 700.
		if (PlayerPrefs.GetInt("Splits") == 1)
		{
			this.leg2Limits = this.leg2Joint.limits;
			if (Mathf.Abs(this.leg2Limits.max) == 6f)
			{
				this.leg2Limits.max = this.leg2Limits.max * 10f;
			}
			else if (Mathf.Abs(this.leg2Limits.min) == 6f)
			{
				this.leg2Limits.min = this.leg2Limits.min * 10f;
			}
			this.leg2Joint.limits = this.leg2Limits;
			this.leg2MotorSpeed = 700f;
			this.torsoBox.size = new Vector2(0.3f, 0.6520675f);
			this.torsoBox.center = new Vector2(0f, -0.02603376f);
		}
		else
		{
			this.t.FindChild("ArmB").FindChild("SkinWB").gameObject.SetActive(false);
			this.t.FindChild("ArmF").FindChild("SkinWB").gameObject.SetActive(false);
			this.t.FindChild("Torso").FindChild("TorsoWB").gameObject.SetActive(false);
		}
		// Raises the spawn point by a random 0 to 0.5 units.
		this.t.position += Vector3.up * (UnityEngine.Random.value / 2f);
		if (PlayerPrefs.GetInt("Headless") == 1)
		{
			this.head.gameObject.SetActive(false);
			this.headCol.SetActive(false);
		}
		// Each side clears only its own ready keys.
		if (PlayerPrefs.GetInt("JustStarted") == 1)
		{
			if (this.isP1)
			{
				PlayerPrefs.SetInt("P1Ready", 0);
				PlayerPrefs.SetInt("P1PReady", 0);
				PlayerPrefs.SetInt("P1GReady", 0);
			}
			else
			{
				PlayerPrefs.SetInt("P2Ready", 0);
				PlayerPrefs.SetInt("P2PReady", 0);
				PlayerPrefs.SetInt("P2GReady", 0);
			}
		}
		// An AI side is marked ready at once, so the start does not wait for a press from it.
		if (this.isAI && PlayerPrefs.GetInt("P2Ready") == 0)
		{
			PlayerPrefs.SetInt("P2Ready", 1);
		}
		// AddTorque in the default Force mode is applied over one fixed step, so dividing by
		// fixedDeltaTime makes the 2–3 spin, with random sign, act like an impulse of that size.
		float spinAmount = UnityEngine.Random.Range(2f, 3f);
		if (UnityEngine.Random.value < 0.5f)
		{
			spinAmount *= -1f;
		}
		this.torso.AddTorque(spinAmount / Time.fixedDeltaTime);
	}

	public void pressKey()
	{
		// Readiness changes only while a side is still unready. In two-button mode each press
		// marks only this part's own key, and a side becomes ready once both its P and G keys are
		// 1.
		if (PlayerPrefs.GetInt("P1Ready") == 0 || PlayerPrefs.GetInt("P2Ready") == 0)
		{
			if (PlayerPrefs.GetInt("TwoButtons") != 1)
			{
				if (this.isP1 && PlayerPrefs.GetInt("P1Ready") == 0)
				{
					PlayerPrefs.SetInt("P1Ready", 1);
				}
				if (!this.isP1 && PlayerPrefs.GetInt("P2Ready") == 0)
				{
					PlayerPrefs.SetInt("P2Ready", 1);
				}
			}
			else
			{
				if (this.isP1 && this.isG && PlayerPrefs.GetInt("P1GReady") == 0)
				{
					PlayerPrefs.SetInt("P1GReady", 1);
				}
				else if (this.isP1 && !this.isG && PlayerPrefs.GetInt("P1PReady") == 0)
				{
					PlayerPrefs.SetInt("P1PReady", 1);
				}
				else if (!this.isP1 && this.isG && PlayerPrefs.GetInt("P2GReady") == 0)
				{
					PlayerPrefs.SetInt("P2GReady", 1);
				}
				else if (!this.isP1 && !this.isG && PlayerPrefs.GetInt("P2PReady") == 0)
				{
					PlayerPrefs.SetInt("P2PReady", 1);
				}
				if (PlayerPrefs.GetInt("P2PReady") == 1 && PlayerPrefs.GetInt("P2GReady") == 1)
				{
					PlayerPrefs.SetInt("P2Ready", 1);
				}
				if (PlayerPrefs.GetInt("P1PReady") == 1 && PlayerPrefs.GetInt("P1GReady") == 1)
				{
					PlayerPrefs.SetInt("P1Ready", 1);
				}
			}
		}
		this.buttonUp.SetActive(false);
		this.buttonDown.SetActive(true);
		// JointMotor2D is a struct, so each edited copy must be assigned back to joint.motor to
		// take effect.
		this.legMotor.motorSpeed = 800f * this.inverter;
		this.legJoint.motor = this.legMotor;
		this.leg2Motor.motorSpeed = -this.leg2MotorSpeed * this.inverter;
		this.leg2Joint.motor = this.leg2Motor;
		this.armBJoint.useMotor = true;
		this.armFJoint.useMotor = true;
		this.armFMotor.motorSpeed = -400f * this.inverter;
		this.armFJoint.motor = this.armFMotor;
		this.armBMotor.motorSpeed = -400f * this.inverter;
		this.armBJoint.motor = this.armBMotor;
		// pressKey runs every frame the key is held. kickSoundPlayed limits the sounds to once per
		// press, and no sound plays when timeScale is exactly 0.1.
		if (!this.kickSoundPlayed && Time.timeScale != 0.1f)
		{
			AudioManager.PlayWooshSound();
			AudioManager.PlayHop();
		}
		this.kickSoundPlayed = true;
		// A jump needs all four gates. jumped and released reset only in releaseKey, so there is
		// one jump per press. grounded comes from Grounder, and jumpLimiter counts 10 fixed steps
		// down after each jump.
		if (!this.jumped && this.grounded && this.released && this.jumpLimiter <= 0)
		{
			if (Time.timeScale != 0.1f)
			{
				AudioManager.PlayJumpSound(this.isG);
			}
			// The jump adds a tilt of −5 for player one and +5 for player two, scaled by the same
			// per-step division as the spin.
			float jumpTorque = -5f;
			if (!this.isP1)
			{
				jumpTorque *= -1f;
			}
			this.jump2delay = Player.jump2delayMax;
			this.doJump(true);
			this.torso.AddTorque(jumpTorque / Time.fixedDeltaTime);
			this.grounded = false;
			this.jumped = true;
			this.jumpLimiter = Player.jumpLimiterMax;
		}
		this.released = false;
	}

	/// <summary>
	/// Pushes the torso along the average of its own up (×1.3) and world up (×1.2). An upright
	/// torso gets up × 1.25. The power is 495 for G and 375 otherwise. The first impulse uses 75%
	/// (371.25 or 281.25) and the follow-up uses 25% (123.75 or 93.75).
	/// </summary>
	private void doJump(bool first)
	{
		float power;
		if (this.isG)
		{
			power = this.jumpPower1;
		}
		else
		{
			power = this.jumpPower2;
		}
		if (first)
		{
			power *= 0.75f;
		}
		else
		{
			power *= 0.25f;
		}
		this.torso.AddForce((this.torsoT.up * 1.3f + Vector3.up * 1.2f) / 2f * power / Time.fixedDeltaTime);
	}

	/// <summary>
	/// Clearing jumped also stops a pending second impulse, because FixedUpdate calls jumpMore only
	/// while jumped is true. The arm motors are switched off so the arms swing freely.
	/// </summary>
	public void releaseKey()
	{
		this.jumped = false;
		this.jumped2 = false;
		this.released = true;
		this.kickSoundPlayed = false;
		this.buttonUp.SetActive(true);
		this.buttonDown.SetActive(false);
		this.legMotor.motorSpeed = -400f * this.inverter;
		this.legJoint.motor = this.legMotor;
		this.leg2Motor.motorSpeed = 300f * this.inverter;
		this.leg2Joint.motor = this.leg2Motor;
		this.armBJoint.useMotor = false;
		this.armFJoint.useMotor = false;
	}

	/// <summary>
	/// Counts jump2delay down once per airborne fixed step, which is 3 steps after pressKey resets
	/// it, then fires the smaller impulse once.
	/// </summary>
	private void jumpMore()
	{
		if (this.jump2delay > 0f)
		{
			this.jump2delay -= 1f;
		}
		else if (!this.jumped2)
		{
			this.doJump(false);
			this.jumped2 = true;
		}
	}

	/// <summary>
	/// The airborne check runs after the grounded one, so once off the ground the torso uses com2
	/// and mass 30. It returns to com1 and mass 45 only when grounded with the key released.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.grounded && !this.jumped)
		{
			this.torso.centerOfMass = new Vector2(0f, this.com1);
			this.torso.mass = 45f;
		}
		else if (this.jumped && !this.grounded)
		{
			this.jumpMore();
		}
		if (!this.grounded)
		{
			this.torso.centerOfMass = new Vector2(0f, this.com2);
			this.torso.mass = 30f;
		}
		if (this.jumpLimiter > 0)
		{
			this.jumpLimiter--;
		}
	}

	public bool isP1;

	public bool isAI;

	public bool aiTriggered;

	/// <summary>
	/// +1 or −1 from Start. It mirrors every motor speed so both sides kick toward the opponent.
	/// </summary>
	private float inverter;

	public bool isG;

	private Rigidbody2D torso;

	private BoxCollider2D torsoBox;

	private Transform torsoT;

	private Rigidbody2D head;

	private GameObject headCol;

	private Rigidbody2D legF;

	private Rigidbody2D legB;

	private float com1;

	private float com2;

	/// <summary>
	/// Set by Grounder while the player touches anything but the ball. A jump only happens once it
	/// is true.
	/// </summary>
	public bool grounded;

	/// <summary>
	/// Starts true so the very first press can jump.
	/// </summary>
	private bool released = true;

	private bool jumped;

	private bool jumped2;

	private static float jump2delayMax = 3f;

	/// <summary>
	/// Counted in fixed steps, not seconds.
	/// </summary>
	private float jump2delay = Player.jump2delayMax;

	private bool kickSoundPlayed;

	/// <summary>
	/// Fixed steps left before another jump is allowed; FixedUpdate counts it down to 0.
	/// </summary>
	private int jumpLimiter;

	private static int jumpLimiterMax = 10;

	private Transform t;

	private float jumpPower1 = 495f;

	private float jumpPower2 = 375f;

	private HingeJoint2D legJoint;

	private JointMotor2D legMotor;

	private HingeJoint2D leg2Joint;

	private JointMotor2D leg2Motor;

	/// <summary>
	/// Leg motor speed while pressed. Splits raises it to 700, but releaseKey always uses 300.
	/// </summary>
	private float leg2MotorSpeed = 300f;

	private JointAngleLimits2D leg2Limits;

	private HingeJoint2D armFJoint;

	private JointMotor2D armFMotor;

	private HingeJoint2D armBJoint;

	private JointMotor2D armBMotor;

	private HingeJoint2D headJoint;

	private float breakForce = 1E+07f;

	private GameObject buttonUp;

	private GameObject buttonDown;

	private GameObject button2Up;

	private GameObject button2Down;
}
