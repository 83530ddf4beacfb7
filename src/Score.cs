/*
 * Writes the score as player 2 first, then a white dash, then player 1. Each part uses a tk2d ^C
 * colour code, and Commit applies the new text.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	tk2dTextMesh tm;
	// Use this for initialization
	void Start () {
		tm=transform.GetComponent<tk2dTextMesh>();
	}

	public void updateScore(){
		tm.text="^Cff6c50FF"+PlayerPrefs.GetInt ("P2Score")+" ^CFFFFFFFF- ^C75bff0FF"+PlayerPrefs.GetInt ("P1Score");
		tm.Commit ();
	}
}
