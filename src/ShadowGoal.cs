using UnityEngine;

public class ShadowGoal : MonoBehaviour {
	Transform t;
	Transform g;
	// Use this for initialization
	void Start () {
		t=transform;
		g=t.parent.FindChild("GoalGraphic");
	}
	
	// Update is called once per frame
	void Update () {
		// Tracks the sibling GoalGraphic, not the parent, 0.05 units lower.
		t.position=g.position-Vector3.up*0.05f;
	}
}
