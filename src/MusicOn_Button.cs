/*
 * Draws the in-game music toggle. A click stores Music as 1, swaps this button for
 * MusicOff_Button, and deactivates Sound_Game right away.
 */
using UnityEngine;
using System;

[Serializable]
public class MusicOn_Button : MonoBehaviour
{
    public GUISkin MusicOn;

    private int MusicNum;
    private String Music;

    public GameObject Sound_Button;
    public GameObject Sound_Game;
	
   

    public GameObject MusicOff_Button;
    public GameObject MusicOnButton;
	
	
    public virtual void OnGUI()
	{
	GUI.skin = MusicOn;
	
	     if(GUI.Button(new Rect(Screen.width / 2 - 115.5F, Screen.height / 2 - 33.5F, 231, 64), ""))
	    {
			 if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	           MusicNum = 1;
               PlayerPrefs.SetInt("Music", MusicNum);
			 MusicOff_Button.active = true;
			 MusicOnButton.active = false;
			 // The same value is reached on the checker's next Update; setting it here keeps the
			 // two in step within the frame.
			 Sound_Game.active = false;
	    }
	}
}
