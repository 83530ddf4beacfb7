using UnityEngine;

/// <summary>
/// Turns on exactly one grass variant; Ground 2 is the rainy one.
/// </summary>
public class Ground : MonoBehaviour 
{
	private Transform t;
	private GameObject grass;
	private GameObject grassRainy;
	
	void Start () 
	{
		t = transform;
		grass = t.FindChild("Grass").gameObject;
		grassRainy = t.FindChild("GrassRainy").gameObject;
		
		// Make sure they're both off
		grass.SetActive(false);
		grassRainy.SetActive(false);
		
		// Turn on the proper grass
		if (PlayerPrefs.GetInt("Ground") == 2)
		{
			grassRainy.SetActive(true);
		}
		else
		{
			grass.SetActive(true);
		}
	}
}
