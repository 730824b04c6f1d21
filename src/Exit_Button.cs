/*
 * Draws a centred, skinned button that plays the click sound when the stored Sound value is 0 and
 * then quits the application.
 */
using UnityEngine;
using System;

[Serializable]
public class Exit_Button : MonoBehaviour
{
	
	
	public GUISkin Exit_Skin;
	
	public GameObject Sound_Button;
	
	public virtual void OnGUI()
	{
	GUI.skin = Exit_Skin;
	
		// The button is 231 wide, so an x of width/2-115.5 centres it horizontally.
		if(GUI.Button(new Rect(Screen.width/2-115.5F,Screen.height/2+119.5F,231,64),""))
	    {
			if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	          Application.Quit();
	    }
	}
}
