/*
 * Draws the menu's middle toggle. A click plays the click sound, stores Music as 1, and swaps this
 * button for its MusicOff_Button counterpart.
 */
using UnityEngine;
using System;

[Serializable]
public class MenuMusicOn_Button : MonoBehaviour
{
	public GUISkin MusicOn;
	
	private int MusicNum;
	private String Music;
	
	
	public GameObject Sound_Button;
	
	public GameObject MusicOff_Button;
	public GameObject MusicOn_Button;

	public virtual void OnGUI()
	{
	GUI.skin = MusicOn;

	if(GUI.Button(new Rect(Screen.width/2-115.5F, Screen.height/2-33.5F,231,64),""))
	  {
		   if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	      MusicNum = 1;
          // A Music value of 1 makes the background-music checker deactivate Sound_Game.
          PlayerPrefs.SetInt("Music", MusicNum);
		  MusicOff_Button.active = true;
		  MusicOn_Button.active = false;
	  }
	}
}
