using UnityEngine;

public class StartButton : MonoBehaviour
{

    private GameObject buttonUp, buttonDown;

    bool is1;
    void Start()
    {

        //cache the objects
        buttonUp = transform.FindChild("Up").gameObject;
        buttonDown = transform.FindChild("Down").gameObject;

        //mark them as deactivated
        buttonUp.SetActive(true);
        buttonDown.SetActive(false);

        // Only an object named exactly "Start1P" is one-player; any other name starts two-player.
        if (transform.name == "Start1P")
        {
            is1 = true;
        }
        else
        {
            is1 = false;
        }
    }

    //when our key is pressed down, switch our button
    void pressKey()
    {
        //mark them as deactivated
        buttonUp.SetActive(false);
        buttonDown.SetActive(true);
        AudioManager.PlaySound(15);
    }

    //when we unpress a mouse key
    void upKey()
    {
        //switch buttons
        buttonUp.SetActive(true);
        buttonDown.SetActive(false);

        AudioManager.PlaySound(16);
    }

    //when we click our mouse key
    void clickKey()
    {
        //switch buttons
        buttonUp.SetActive(true);
        buttonDown.SetActive(false);

        //load our game scene, and set the game back to frsh.
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("Continued", 0);
        PlayerPrefs.SetInt("P1Score", 0);
        PlayerPrefs.SetInt("P2Score", 0);
        // The int overload excludes the max, so this stores 0 or 1.
        PlayerPrefs.SetInt("P1Starts", Random.Range(0, 2));
        if (is1)
        {
            // The one-player button turns on the AI opponent.
            PlayerPrefs.SetInt("AI", 1);
        }
        else
        {
            PlayerPrefs.SetInt("AI", 0);
        }
        // The level loads at the end of the frame, so the sound and "JustStarted" below are still
        // reached.
        Application.LoadLevel("SceneMain");
        AudioManager.PlaySound(8);
        PlayerPrefs.SetInt("JustStarted", 1);
    }
}
