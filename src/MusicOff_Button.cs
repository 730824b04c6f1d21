/*
 * Draws the in-game music toggle. A click stores Music as 0, swaps this button for MusicOn_Button,
 * and activates Sound_Game right away instead of waiting for the checker's next Update.
 */
using UnityEngine;
using System;

[Serializable]
public class MusicOff_Button : MonoBehaviour
{
    public GUISkin MusicOff;

    private int MusicNum;
    private String Music;

    public GameObject Sound_Button;
    public GameObject Sound_Game;

    public GameObject MusicOffButton;
    public GameObject MusicOn_Button;

    public virtual void OnGUI()
	{
	GUI.skin = MusicOff;
	
	     if(GUI.Button(new Rect(Screen.width / 2 - 115.5F, Screen.height / 2 - 33.5F, 231, 64), ""))
	    {
			// The click sound plays only when the stored Sound value is 0.
			if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	         MusicNum = 0;
             PlayerPrefs.SetInt("Music", MusicNum);
			 MusicOffButton.active = false;
			MusicOn_Button.active = true;
			Sound_Game.active = true;
	    }
	}
}
