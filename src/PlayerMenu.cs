/*
 * Animates a ragdoll player figure on a menu screen. Start works out the side (P1 or not) and the
 * "G" variant from the object's name, caches the torso, head and the hinge joints with their
 * motors, applies PlayerPrefs settings, randomises hair and skin, and gives the body a small
 * random spin. Outside callers drive it through pressKey and releaseKey: a press swings the legs
 * and arms and, if allowed, starts a jump. FixedUpdate then swaps the torso's mass and centre of
 * mass between grounded and airborne values. While airborne it calls jumpMore, which adds a
 * delayed, weaker second push. This class only ever sets `grounded` to false, never to true.
 */
using UnityEngine;

public class PlayerMenu : MonoBehaviour {

	public bool isP1;
	public bool aiTriggered;
	/// <summary>
	/// +1 for player 1 and -1 otherwise; multiplying every motor speed and torque by it mirrors the
	/// movements for the two sides.
	/// </summary>
	float inverter;
	public bool isG;
	Rigidbody2D torso;
	Transform torsoT;
	Rigidbody2D head;
	GameObject headCol;
	Rigidbody2D legF;
	Rigidbody2D legB;
	/// <summary>
	/// Torso centre-of-mass heights: com1 is used while grounded, com2 while airborne.
	/// </summary>
	float com1;
	float com2;
	public bool isAI=true;
	public bool grounded;
	bool jumped=false;
	bool jumped2=false;

	float jumpPower1= 495f;
	float jumpPower2=375f;
	/// <summary>
	/// Counted in FixedUpdate steps, not seconds, because jumpMore takes 1 off it per physics step.
	/// </summary>
	static float jump2delayMax=3;
	float jump2delay=jump2delayMax;
	bool released=true;
	bool kickSoundPlayed;
	float breakForce=10000000;
	Transform t;
	HingeJoint2D legJoint;
	JointMotor2D legMotor;
	HingeJoint2D leg2Joint;
	JointMotor2D leg2Motor;
	HingeJoint2D armFJoint;
	JointMotor2D armFMotor;
	HingeJoint2D armBJoint;
	JointMotor2D armBMotor;
	HingeJoint2D headJoint;

	// Use this for initialization
	void Start () {
		t=transform;
		if (t.name=="P1" || t.name=="P1G" || t.name=="P1B"){
			isP1=true;
		}
		if (t.name=="P1G" || t.name=="P2G"){
			isG=true;
		}
		
		// Every branch here gives the same result: 1 for player 1 and -1 otherwise.
		if (PlayerPrefs.GetInt("TwoButtons")==0){
			if (isP1){
				inverter=1f;
			}else{
				inverter=-1f;
			}
		}else{
			if (!isG){
				if (isP1){
					inverter=1f;
				}else{
					inverter=-1f;
				}	
			}else{
				if (isP1){
					inverter=1f;
				}else{
					inverter=-1f;
				}	
			}
		}
		torsoT=t.FindChild("Torso");
		torso=torsoT.rigidbody2D;
		torso.centerOfMass=new Vector2(0f,com1);
		torso.mass=45f;
		head=t.FindChild("Head").rigidbody2D;
		headCol=torsoT.FindChild("HeadCol").gameObject;
	
		legJoint=t.FindChild("LegKick").GetComponent<HingeJoint2D>();
		legMotor=legJoint.motor;
		leg2Joint=t.FindChild("Leg").GetComponent<HingeJoint2D>();
		leg2Motor=leg2Joint.motor;

		headJoint=t.FindChild("Head").GetComponent<HingeJoint2D>();
		armBJoint=t.FindChild("ArmB").GetComponent<HingeJoint2D>();
		armBMotor=armBJoint.motor;
		armFJoint=t.FindChild("ArmF").GetComponent<HingeJoint2D>();
		armFMotor=armFJoint.motor;
		// With the Headless setting both offsets shrink to 85%: -1.6 becomes -1.36 and -0.2
		// becomes -0.17. FixedUpdate applies them on later physics steps.
		com1=-1.6f;
		com2=-0.2f;
		if (PlayerPrefs.GetInt("Headless")==1){
			com1*=0.85f;
			com2*=0.85f;
		}
		updateLooks();
		
		// Lifts the figure by a random 0 to 0.5 units, so spawns differ slightly.
		t.position+=Vector3.up*(Random.value/2);
		if (PlayerPrefs.GetInt("Headless")==1){
			head.gameObject.SetActive(false);
			headCol.SetActive(false);
		}
		// On a fresh start this side's three ready flags are cleared. The rematch button sets
		// JustStarted to 1.
		if (PlayerPrefs.GetInt("JustStarted")==1){
			if (isP1){
				PlayerPrefs.SetInt("P1Ready",0);
				PlayerPrefs.SetInt("P1PReady",0);
				PlayerPrefs.SetInt("P1GReady",0);
			}else{
				PlayerPrefs.SetInt("P2Ready",0);
				PlayerPrefs.SetInt("P2PReady",0);
				PlayerPrefs.SetInt("P2GReady",0);
			}	
		}
		// An AI-controlled figure marks player 2 as ready by itself.
		if (isAI && PlayerPrefs.GetInt("P2Ready")==0){
			PlayerPrefs.SetInt("P2Ready",1);
		}
		//spin	a little
		float spinAmount=Random.Range(2f,3f);
		if (Random.value<0.5f){
			spinAmount*=-1;
		}
		// Dividing by fixedDeltaTime scales the torque to the step length. For example, 2.5 at a
		// 0.02 s step gives 125.
		torso.AddTorque(spinAmount/Time.fixedDeltaTime);
	}

	/// <summary>
	/// Chooses one of hair1 to hair11 (the integer Range maximum is exclusive) and a skin tone. The
	/// hair colour depends on the skin type. Every sprite tagged for this side and variant gets the
	/// skin colour.
	/// </summary>
	void updateLooks(){
		tk2dSprite hairS=t.FindChild("Head").FindChild("Hair").GetComponent<tk2dSprite>();
		int hairType=Random.Range(1,12);
		hairS.SetSprite ("hair"+hairType+"");


		int skinType;
		Color skinTone;
		// With bbOn the roll is 0 to 16. Types 5 to 16 all fall to the last branch, so 12 of the
		// 17 rolls land there, against 1 in 6 without bbOn.
		if (PlayerPrefs.GetInt("bbOn")==1){
			skinType=Random.Range(0,17);
		}else{
			skinType=Random.Range(0,6);
		}
		// This default hair colour stays unless a branch below overrides it. The tanned branch
		// keeps it 80% of the time and the last branch 98%.
		hairS.color=new Color(72f/255,55f/255,40f/255,1);
		float randomHairRoll=Random.value;
		// Types 0 and 1 share a palette, so this tone is twice as likely as type 2 or 3.
		if (skinType==0 || skinType==1){//white1
			skinTone=new Color(246f/255,224f/255,188/255f,1);
			if (randomHairRoll<0.25f){
				hairS.color=new Color(121f/255,95f/255,51f/255,1);	
			}else if (randomHairRoll<0.5f){
				hairS.color=new Color(165f/255,115f/255,59f/255,1);	
			}else if (randomHairRoll<0.75f){
				hairS.color=new Color(118f/255,72f/255,45f/255,1);	
			}else{
				hairS.color=new Color(246f/255,215f/255,81f/255,1);
			}
		}else if (skinType==2){//white2
			skinTone=new Color(237f/255,183f/255,111/255f,1);
			if (randomHairRoll<0.25f){
				hairS.color=new Color(121f/255,95f/255,51f/255,1);	
			}else if (randomHairRoll<0.5f){
				hairS.color=new Color(165f/255,115f/255,59f/255,1);	
			}else if (randomHairRoll<0.75f){
				hairS.color=new Color(118f/255,72f/255,45f/255,1);	
			}else{
				hairS.color=new Color(246f/255,215f/255,81f/255,1);
			}
		}else if (skinType==3){//white3
			skinTone=new Color(244f/255,198f/255,143/255f,1);
			if (randomHairRoll<0.33f){
				hairS.color=new Color(121f/255,95f/255,51f/255,1);	
			}else if (randomHairRoll<0.66f){
				hairS.color=new Color(144f/255,115f/255,36f/255,1);	
			}else{
				hairS.color=new Color(118f/255,72f/255,45f/255,1);	
			}
		}else if (skinType==4){//tanned
			skinTone=new Color(212f/255,164f/255,121/255f,1);
			if (randomHairRoll<0.2f){
				hairS.color=new Color(163f/255,125f/255,59f/255,1);	
			}

		}else{
			skinTone=new Color(143f/255,111f/255,70/255f,1);
			if (randomHairRoll<0.02f){
				hairS.color=new Color(163f/255,125f/255,59f/255,1);	
			}				
		}
		// A 1-in-10000 roll replaces the skin tone chosen above.
		if (Random.value<0.0001f){
			skinTone=new Color(149f/255,191f/255,74/255f,1);
		}
			
		// The tag lookup is scene-wide, so any object with the matching tag is recoloured, not
		// just this figure's children.
		GameObject[] skins;
		if (isP1 && !isG){
			skins=GameObject.FindGameObjectsWithTag ("SkinP1");
		}else if (!isP1 && !isG){
			skins=GameObject.FindGameObjectsWithTag ("SkinP2");
		}else if (isP1 && isG){
			skins=GameObject.FindGameObjectsWithTag ("SkinP1G");
		}else{
			skins=GameObject.FindGameObjectsWithTag ("SkinP2G");
		}

		foreach (GameObject g in skins){
			g.GetComponent<tk2dSprite>().color=skinTone;	
		}

	}

	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The motor structs are copies, so each changed speed must be written back to its joint before
	/// it takes effect.
	/// </summary>
	public void pressKey(){
		legMotor.motorSpeed=800f*inverter;
		legJoint.motor=legMotor;
		leg2Motor.motorSpeed=-300f*inverter;
		leg2Joint.motor=leg2Motor;
		armBJoint.useMotor=true;
		armFJoint.useMotor=true;
		armFMotor.motorSpeed=-400f*inverter;
		armFJoint.motor=armFMotor;
		armBMotor.motorSpeed=-400f*inverter;
		armBJoint.motor=armBMotor;
			
		// kickSoundPlayed lets the whoosh and hop sounds play once per press until releaseKey
		// resets it. All sounds are skipped while timeScale is exactly 0.1.
		if (kickSoundPlayed==false && Time.timeScale!=0.1f){
			AudioManager.PlayWooshSound();
			AudioManager.PlayHop();
		}
		kickSoundPlayed=true;
		
		// released is cleared at the end of every press, so a held key can jump only once. jumped
		// also blocks a jump until the key is released.
		if (!jumped && grounded && released){
			if (Time.timeScale!=0.1f){
				AudioManager.PlayJumpSound(isG);
			}
			// The torque is -5 for player 1 and +5 for the other side, so each figure tips in its
			// own direction.
			float jumpTorque=-5;
			if (!isP1){
				jumpTorque=jumpTorque*-1;
			}
			// Restarting the countdown makes the follow-up push in jumpMore wait the full delay
			// after each new jump.
			jump2delay=jump2delayMax;
			doJump(true);
			torso.AddTorque(jumpTorque/Time.fixedDeltaTime);
			grounded=false;
			jumped=true;
		}
		
		released=false;
	}


	/// <summary>
	/// The G variant uses 495 and the other uses 375. The first push takes 75% and the second 25%;
	/// for a non-G figure that is 281.25 and 93.75. The direction mixes torso up (×1.3) and world
	/// up (×1.2), halved, so an upright torso is pushed straight up with factor 1.25.
	/// </summary>
	void doJump(bool first){
		float power;
		if (isG){
			power=jumpPower1;
		}else{
			power=jumpPower2;
		}
		if (first){
			power*=0.75f;
		}else{
			power*=0.25f;
		}
		torso.AddForce(((torsoT.up*1.3f+Vector3.up*1.2f)/2)*power/Time.fixedDeltaTime);
	}
	
	/// <summary>
	/// The leg motors reverse to pull the legs back. The arm motors are switched off, so the arms
	/// hang free until the next press.
	/// </summary>
	public void releaseKey(){
		jumped=false;
		jumped2=false;
		released=true;
		kickSoundPlayed=false;
		legMotor.motorSpeed=-400f*inverter;
		legJoint.motor=legMotor;
		leg2Motor.motorSpeed=300f*inverter;
		leg2Joint.motor=leg2Motor;
		armBJoint.useMotor=false;
		armFJoint.useMotor=false;
	}
	
	/// <summary>
	/// Starting from 3, the first three airborne steps count down. The fourth step fires the second
	/// push, and jumped2 keeps it to one per press.
	/// </summary>
	void jumpMore(){
		if (jump2delay>0){
			jump2delay-=1;
		}else{
			if (!jumped2){
				doJump(false);
				jumped2=true;
			}

		}


	}

	/// <summary>
	/// Grounded figures get the low centre of mass and 45 mass. Once airborne they get com2 and 30,
	/// so they are lighter and tip more easily in the air.
	/// </summary>
	void FixedUpdate(){
		if (grounded && !jumped){
			
			torso.centerOfMass=new Vector2(0f,com1);
			torso.mass=45f;
		}else if (jumped && !grounded){
			jumpMore();

		}
		
		if (!grounded){
			torso.centerOfMass=new Vector2(0f,com2);
			torso.mass=30f;

		}
	}

}
