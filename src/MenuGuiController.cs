/*
 * Opens the pause dialog when Escape is held. Exit_Pic guards it, so the dialog opens only once
 * until Exit_Pic is hidden again.
 */
using UnityEngine;
using System;

[Serializable]
public class MenuGuiController : MonoBehaviour
{
    public GameObject Exit;
    public GameObject Exit_Button;
    public GameObject GameOn_Button;
    public GameObject MusicOn_Button;
    public GameObject SoundOn_Button;
    public GameObject MusicOff_Button;
    public GameObject SoundOff_Button;
    public GameObject XX_Button;
    public GameObject Exit_Pic;
    
    public GameObject Sound_Button;
    
    public virtual void OnGUI()
    {
       if (Input.GetKey(KeyCode.Escape))
       { 
           // GetKey stays true on every GUI event while the key is held. Setting Exit_Pic active
           // at the end stops this block from running again.
           if (Exit_Pic.active == false)
           {
           
			  if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
			     Exit.active = true;
                GameOn_Button.active = true;
				Exit_Button.active = true;
			
	// A Music value of 0 shows MusicOn_Button, and 1 shows MusicOff_Button. Any other value leaves
	// both buttons unchanged; the Sound pair below works the same way.
	if (PlayerPrefs.GetInt("Music") == 0)
   {       
		MusicOn_Button.active = true;
		MusicOff_Button.active = false;
    }
   if(PlayerPrefs.GetInt("Music") == 1)
    {       
		MusicOn_Button.active = false;
		MusicOff_Button.active = true;
    }
	if (PlayerPrefs.GetInt("Sound") == 0)
	{
		SoundOn_Button.active = true;
		SoundOff_Button.active = false;
	}
   if(PlayerPrefs.GetInt("Sound") == 1)
    {       
		SoundOn_Button.active = false;
		SoundOff_Button.active = true;
    }
   
   
		XX_Button.active = true;
		Exit_Pic.active = true;
           }
       }
    }
}
