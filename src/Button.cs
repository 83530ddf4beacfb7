/*
 * Touch prompt button for one player. Its name picks the player and whether it is a "g" variant.
 * Start moves it and resizes its collider for iOS screens and AI mode. Update swaps the arrow for
 * a check once that player's ready preference is set, and the check hides a second after both
 * players are ready.
 */
using UnityEngine;
using System.Collections;

public class Button : MonoBehaviour
{
	private Transform t;

	private GameObject arrow;

	private GameObject check;

	private bool isP1;

	private bool isG;

	private void Start()
	{
		isP1 = true;
		t = base.transform;
		arrow = t.FindChild("Arrow").gameObject;
		check = t.FindChild("Check").gameObject;
		// Each Button2 variant belongs to player two; against the AI it is moved 20 units down and
		// its arrow hidden.
		if (base.transform.name == "Button2" || base.transform.name == "Button2g" || base.transform.name == "Button2p")
		{
			if(PlayerPrefs.GetInt("AI") == 1)
			{
				base.transform.position += new Vector3(0f, -20f, 0f);
				arrow.SetActive(false);
			}
 
			isP1 = false;
		}
		// Only names ending in "g" set isG; Button1, Button2 and the "p" variants leave it false.
		if (base.transform.name == "Button2g" || base.transform.name == "Button1g")
		{
			isG = true;
		}
  else
  {
   isG = false;
  }
		check.SetActive(false);
		if (PlayerPrefs.GetInt("JustStarted") == 0)
		{
			arrow.SetActive(false);
		}
		if (PlayerPrefs.GetInt("isIOS") == 1)
		{
			BoxCollider2D component = base.transform.GetComponent<BoxCollider2D>();
   // On iPad, x is scaled by 0.87 toward x = 0; on iPhone 5, x is scaled by 1.15 away from it.
   // Each case also widens the collider and doubles its height.
   if (PlayerPrefs.GetInt("iPad") == 1)
   {
    base.transform.position = new Vector3(base.transform.position.x * 0.87f, base.transform.position.y, base.transform.position.z);
    component.size = new Vector2(3f, component.size.y * 2f);
   }
   else if (PlayerPrefs.GetInt("iPhone5Res") == 1)
   {
    base.transform.position = new Vector3(base.transform.position.x * 1.15f, base.transform.position.y, base.transform.position.z);
    component.size = new Vector2(3.5f, component.size.y * 2f);
   }
			// Each size assignment doubles the current height again, so an iPad single-button
			// layout against the AI ends at eight times the original height.
			if (PlayerPrefs.GetInt("TwoButtons") != 1)
			{
				component.size = new Vector2(6f, component.size.y * 2f);
    if(PlayerPrefs.GetInt("AI") == 1)
    {
     component.size = new Vector2(40f, component.size.y * 2f);
    }
			}
   else if(PlayerPrefs.GetInt("AI") == 1)
   {
    component.size = new Vector2(7f , component.size.y * 2f);
   }
		}
  // With the AI and two buttons, Button1p mirrors Button1g's x across x = 0.
  if(PlayerPrefs.GetInt("AI") == 1 && PlayerPrefs.GetInt("TwoButtons") == 1 && base.transform.name == "Button1p")
  {
   base.transform.position = new Vector3(-GameObject.Find("Button1g").transform.position.x,base.transform.position.y,base.transform.position.z);
  }
	}

	private IEnumerator hideCheck()
	{
		yield return new WaitForSeconds(1f);
		check.SetActive(false);
	}

	private void Update()
	{
		if (arrow.activeSelf)
		{
			// One-button mode reads "P1Ready" and "P2Ready"; two-button mode reads the separate
			// ready flag for this player and variant.
			if (PlayerPrefs.GetInt("TwoButtons") != 1)
			{
				if (PlayerPrefs.GetInt("P1Ready") == 1 && isP1 || (PlayerPrefs.GetInt("P2Ready") == 1 && !isP1))
				{
					arrow.SetActive(false);
					check.SetActive(true);
				}
			}
   else if (PlayerPrefs.GetInt("P1GReady") == 1 && isP1 && isG || (PlayerPrefs.GetInt("P2GReady") == 1 && !isP1 && isG) || (PlayerPrefs.GetInt("P1PReady") == 1 && isP1 && !isG) || (PlayerPrefs.GetInt("P2PReady") == 1 && !isP1 && !isG))
   {
    arrow.SetActive(false);
    check.SetActive(true);
   }
		}
		// Runs every frame while the check is shown, starting a new hideCheck each frame until the
		// first one hides it a second later.
		if (check.activeSelf && PlayerPrefs.GetInt("P1Ready") == 1 && PlayerPrefs.GetInt("P2Ready") == 1)
		{
			StartCoroutine(hideCheck());
		}
	}
}
