/*
 * Lowers its object by 0.7 units unless it runs on an iOS device that is not low-end.
 */
using UnityEngine;

public class ButtonContainer : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("isIOS") != 1 || PlayerPrefs.GetInt("lowend") == 1)
		{
			base.transform.position += new Vector3(0f, -0.7f, 0f);
		}
	}
}
