/*
 * Moves the rain particles onto the Default sorting layer at order -23, so they draw behind
 * sprites with higher orders.
 */
using UnityEngine;

public class Rain : MonoBehaviour {

	ParticleSystem ps;
	// Use this for initialization
	void Start () {
		ps=transform.GetComponent<ParticleSystem> ();
		ps.renderer.sortingLayerName="Default";
		ps.renderer.sortingOrder=-23;
	}

}
