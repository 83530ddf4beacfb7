/*
 * Works like the plain outfit picker, but for the G figures. It reads Outfit1G or Outfit2G and
 * uses sprite set 3 for a parent tagged "P1" and set 4 otherwise. Only the values 1 (no suffix)
 * and 2 ("b") change the sprite. Any other value leaves the existing sprite in place.
 */
using UnityEngine;

public class RandomOutfitG : MonoBehaviour {

	Transform t;
	bool isP1;
	tk2dSprite s;
	bool isLeg;
	bool isTorso;
	bool isArm;
	// Use this for initialization
	void Start () {
		t=transform;
		s=t.GetComponent<tk2dSprite>();
		
		if (transform.parent.tag=="P1"){
			isP1=true;
		}else{
			isP1=false;
		}
		isLeg=false;
		isTorso=false;
		isArm=false;

		if (t.name=="Torso"){
			isTorso=true;
		}
		if (t.name=="ArmB" || t.name=="ArmF"){
			isArm=true;
		}
		if (t.name=="Leg" || t.name=="LegKick"){
			isLeg=true;
		}

		if(isP1){
			if (PlayerPrefs.GetInt("Outfit1G")==1){
				if (isTorso){
					s.SetSprite ("torso3");
				}else if (isArm){
					s.SetSprite ("arm3");
				}else if (isLeg){
					s.SetSprite ("leg3");
				}
			}else if (PlayerPrefs.GetInt("Outfit1G")==2){
				if (isTorso){
					s.SetSprite ("torso3b");
				}else if (isArm){
					s.SetSprite ("arm3b");
				}else if (isLeg){
					s.SetSprite ("leg3b");
				}
			}
		}else if (!isP1){
			if (PlayerPrefs.GetInt("Outfit2G")==1){
				if (isTorso){
					s.SetSprite ("torso4");
				}else if (isArm){
					s.SetSprite ("arm4");
				}else if (isLeg){
					s.SetSprite ("leg4");
				}	
			}else if (PlayerPrefs.GetInt("Outfit2G")==2){
				if (isTorso){
					s.SetSprite ("torso4b");
				}else if (isArm){
					s.SetSprite ("arm4b");
				}else if (isLeg){
					s.SetSprite ("leg4b");
				}	
			}
		}


	}

}
