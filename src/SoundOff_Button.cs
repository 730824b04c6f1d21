/*
 * Draws the sound toggle. A click stores Sound as 0 and swaps this button for SoundOn_Button.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundOff_Button : MonoBehaviour
{
    public GUISkin SoundOff;

    private int SoundOnNum;
    private String Sound;

    public GameObject Sound_Button;

    public GameObject SoundOffButton;
    public GameObject SoundOn_Button;


    public virtual void OnGUI()
    {
        GUI.skin = SoundOff;

        if (GUI.Button(new Rect(Screen.width / 2 - 115.5F, Screen.height / 2 + 43, 231, 64), ""))
        {
			// Unlike the other buttons, this one plays the click when the stored Sound value is 1,
			// which is the value before this click writes 0.
			if (PlayerPrefs.GetInt("Sound") == 1)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
            SoundOnNum = 0;
            // From now on, the other buttons' Sound == 0 checks pass, so their clicks play.
            PlayerPrefs.SetInt("Sound", SoundOnNum);
			SoundOffButton.active = false;
			SoundOn_Button.active = true;
        }
    }
}
