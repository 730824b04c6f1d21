/*
 * Draws a small button above and right of the screen centre that plays the click sound, hides the
 * Exit dialog, and restores normal time speed.
 */
using UnityEngine;
using System;

[Serializable]
public class XX_Button : MonoBehaviour
{
	public GUISkin XX;

    public GameObject Exit;
	 public GameObject Sound_Button;
    public virtual void OnGUI()
	{GUI.skin = XX;

		if(GUI.Button(new Rect(Screen.width/2+65,Screen.height/2-190,63,75),""))
	    {
		if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	        Exit.active = false;
			Time.timeScale = 1;
	    }
	}
}
