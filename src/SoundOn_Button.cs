/*
 * Draws the sound toggle. A click plays the click sound, stores Sound as 1, and swaps this button
 * for SoundOff_Button.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundOn_Button : MonoBehaviour
{
    public GUISkin SoundOn;

    private int SoundOnNum;
    private String Sound;

    public GameObject Sound_Button;

    public GameObject SoundOff_Button;
    public GameObject SoundOnButton;


    public virtual void OnGUI()
    {
        GUI.skin = SoundOn;

        if (GUI.Button(new Rect(Screen.width / 2 - 115.5F, Screen.height / 2 + 43, 231, 64), ""))
        {
 // The check reads the value before it is changed, so this click is still heard; after Sound is
 // set to 1, the other buttons' click checks fail.
 if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	        SoundOnNum = 1;
            PlayerPrefs.SetInt("Sound", SoundOnNum);
			 SoundOff_Button.active = true;
			 SoundOnButton.active = false;
        }
    }
}
