/*
 * Replaces one body-part sprite at startup with the outfit saved in PlayerPrefs. A parent tagged
 * "P1" reads Outfit1 and uses the "2" sprite sets. Any other parent reads Outfit2 and uses the "1"
 * sets. The object's name decides whether it counts as torso, arm (ArmB/ArmF) or leg
 * (Leg/LegKick). Outfit values 1 to 5 add the suffix none, b, c, d or e. Any other value, or a
 * part with another name, keeps its current sprite.
 */
using UnityEngine;

public class RandomOutfit : MonoBehaviour {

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
		// Only the parent's tag is checked, so any tag other than "P1" counts as player 2.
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
			if (PlayerPrefs.GetInt("Outfit1")==1){
				if (isTorso){
					s.SetSprite ("torso2");
				}else if (isArm){
					s.SetSprite ("arm2");
				}else if (isLeg){
					s.SetSprite ("leg2");
				}
			}else if (PlayerPrefs.GetInt("Outfit1")==2){
				if (isTorso){
					s.SetSprite ("torso2b");
				}else if (isArm){
					s.SetSprite ("arm2b");
				}else if (isLeg){
					s.SetSprite ("leg2b");
				}
			}else if (PlayerPrefs.GetInt("Outfit1")==3){
				if (isTorso){
					s.SetSprite ("torso2c");
				}else if (isArm){
					s.SetSprite ("arm2c");
				}else if (isLeg){
					s.SetSprite ("leg2c");
				}
			}else if (PlayerPrefs.GetInt("Outfit1")==4){
				if (isTorso){
					s.SetSprite ("torso2d");
				}else if (isArm){
					s.SetSprite ("arm2d");
				}else if (isLeg){
					s.SetSprite ("leg2d");
				}
			}else if (PlayerPrefs.GetInt("Outfit1")==5){
				if (isTorso){
					s.SetSprite ("torso2e");
				}else if (isArm){
					s.SetSprite ("arm2e");
				}else if (isLeg){
					s.SetSprite ("leg2e");
				}
			}
		}else if (!isP1){
			if (PlayerPrefs.GetInt("Outfit2")==1){
				if (isTorso){
					s.SetSprite ("torso1");
				}else if (isArm){
					s.SetSprite ("arm1");
				}else if (isLeg){
					s.SetSprite ("leg1");
				}	
			}else if (PlayerPrefs.GetInt("Outfit2")==2){
				if (isTorso){
					s.SetSprite ("torso1b");
				}else if (isArm){
					s.SetSprite ("arm1b");
				}else if (isLeg){
					s.SetSprite ("leg1b");
				}	
			}else if (PlayerPrefs.GetInt("Outfit2")==3){
				if (isTorso){
					s.SetSprite ("torso1c");
				}else if (isArm){
					s.SetSprite ("arm1c");
				}else if (isLeg){
					s.SetSprite ("leg1c");
				}	
			}else if (PlayerPrefs.GetInt("Outfit2")==4){
				if (isTorso){
					s.SetSprite ("torso1d");
				}else if (isArm){
					s.SetSprite ("arm1d");
				}else if (isLeg){
					s.SetSprite ("leg1d");
				}	
			}else if (PlayerPrefs.GetInt("Outfit2")==5){
				if (isTorso){
					s.SetSprite ("torso1e");
				}else if (isArm){
					s.SetSprite ("arm1e");
				}else if (isLeg){
					s.SetSprite ("leg1e");
				}	
			}
		}

	}

}
