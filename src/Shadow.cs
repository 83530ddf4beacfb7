using UnityEngine;

public class Shadow : MonoBehaviour {
	Transform t;
	Transform p;
	// Use this for initialization
	void Start () {
		t=transform;
		p=t.parent;
	}
	
	// Update is called once per frame
	void Update () {
		// Follows the parent 0.05 units lower, each frame, ignoring the parent's rotation.
		t.position=p.position-Vector3.up*0.05f;
	}
}
