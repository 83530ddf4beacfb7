/*
 * Press-scaling link button like the first one, but its click opens a different fixed web page in
 * the browser.
 */
using UnityEngine;

public class LinkButton2 : MonoBehaviour
{
	private void Start()
	{
		this.t = base.transform;
		this.op = new Vector3(0f, 2.32f, 10f);
	}

	private void pressKey()
	{
		this.t.localScale = new Vector3(1.05f, 1.05f, 1.05f);
	}

	private void upKey()
	{
		this.t.localScale = new Vector3(1f, 1f, 1f);
	}

	private void clickKey()
	{
		Application.OpenURL("http://www.minevan.com/");
	}

	private Transform t;

	private Vector3 op;
}
