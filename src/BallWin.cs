/*
 * Decorative win-screen ball that gets a random rotation, offset and sideways push at start, then
 * spins its graphic with its horizontal speed.
 */
using UnityEngine;

public class BallWin : MonoBehaviour
{
	public Rigidbody2D r;

	private Transform graphic;

	private void Start()
	{
		r = base.transform.rigidbody2D;
		graphic = base.transform.FindChild("BallGraphic");
		base.transform.Rotate(new Vector3(0f, 0f, Random.Range(0f, 360f)));
		base.transform.position += new Vector3(Random.Range(-1f, 1f), Random.Range(-2f, 12f), 0f);
		// Dividing by fixedDeltaTime lets one physics step add a horizontal speed change of up to
		// 1 divided by the body's mass.
		r.AddForce(Vector3.right * Random.Range(-1f, 1f) / Time.fixedDeltaTime);
	}

	private void FixedUpdate()
	{
		graphic.Rotate(0f, 0f, -r.velocity.x * 2f * Time.timeScale);
	}
}
