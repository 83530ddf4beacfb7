using UnityEngine;

public class TwoButtonsButton : MonoBehaviour {

    //to hold button values
    private GameObject buttonOnUp, buttonOnDown, buttonOffUp, buttonOffDown;
	
    //get our lovely values
	void Start () {

        //cache gameobjects
        buttonOnUp = transform.FindChild("OnUp").gameObject;
        buttonOnDown = transform.FindChild("OnDown").gameObject;
        buttonOffUp = transform.FindChild("OffUp").gameObject;
        buttonOffDown = transform.FindChild("OffDown").gameObject;

        //deactive them
        buttonOnUp.SetActive(false);
        // All four are hidden first so exactly one state shows.
        buttonOffUp.SetActive(false);
        buttonOnDown.SetActive(false);
        buttonOffDown.SetActive(false);

        //then activate what we need
        if (PlayerPrefs.GetInt("TwoButtons") == 1)
        {
            // Only a stored 1 means on; an unset or other value shows off.
            buttonOnUp.SetActive(true);
        }
        else
        {
            buttonOffUp.SetActive(true);
        }
	}

    //when our key is pressed down, switch our button
    void pressKey()
    {
        // Pressing only shows the pressed look of the current state; the setting is not changed
        // here.
        buttonOnUp.SetActive(false);
        buttonOffUp.SetActive(false);
        if (PlayerPrefs.GetInt("TwoButtons") == 1)
        {
            buttonOnDown.SetActive(true);
        }
        else
        {
            buttonOffDown.SetActive(true);
        }

        AudioManager.PlaySound(15);
    }

    //when we unpress a mouse key
    void upKey()
    {
        // The setting flips on release, and any value other than 1 becomes 1.
        if (PlayerPrefs.GetInt("TwoButtons") == 1)
        {
            PlayerPrefs.SetInt("TwoButtons", 0);
        }
        else
        {
            PlayerPrefs.SetInt("TwoButtons", 1);
        }
        buttonOnDown.SetActive(false);
        buttonOffDown.SetActive(false);
        // Read again after the toggle so the shown button matches the new value.
        if (PlayerPrefs.GetInt("TwoButtons") == 1)
        {
            buttonOnUp.SetActive(true);
        }
        else
        {
            buttonOffUp.SetActive(true);
        }

        AudioManager.PlaySound(16);
    }

    //when we click our mouse key
    void clickKey()
    {

    }
}
