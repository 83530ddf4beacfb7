/*
 * Starts the "Cloud" animation at a random point and a random speed, so copies of this object
 * drift out of step.
 */
using UnityEngine;

public class AnimationRandom : MonoBehaviour
{
	private Animator a;

	private void Start()
	{
		a = base.transform.GetComponent<Animator>();
		a.Play("Cloud", 0, Random.Range(0f, 1f));
		a.speed = Random.Range(0.5f, 1f);
	}
}
