/*
 * Draws a button that closes the Exit dialog and sets time back to normal speed, playing the click
 * sound when the stored Sound value is 0.
 */
using UnityEngine;
using System;

[Serializable]
public class GameOn_Button : MonoBehaviour
{
	public GUISkin GameOn;
    public GameObject Exit;
	
	public GameObject Sound_Button;

	public virtual void OnGUI()
	{GUI.skin = GameOn;

		if(GUI.Button(new Rect(Screen.width/2-115.5F,Screen.height/2-110,231,64),""))
	    {
		if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	        Exit.active = false;
			// Setting the scale to 1 restores normal game time when play resumes.
			Time.timeScale = 1;
	    }
	}
}
