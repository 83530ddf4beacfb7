/*
 * Deactivates its GameObject at start when the lowend preference is 1.
 */
using UnityEngine;

public class DisableIfLowend : MonoBehaviour {
	void Start () {
		if (PlayerPrefs.GetInt("lowend") == 1)
		{
			gameObject.SetActive(false);
		}
	}
}
