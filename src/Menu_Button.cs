/*
 * Draws a button that plays the click sound and then, after one second, loads scene "0001".
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class Menu_Button : MonoBehaviour
{
	public GUISkin Menu;

	public GameObject Sound_Button;

	public virtual void OnGUI()
	{
	GUI.skin = Menu;
	
	     if(GUI.Button(new Rect(Screen.width/2-115.5F,Screen.height/2+119.5F,231,64),""))
	    {
			if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
	      // The timeScale reset is needed because WaitForSeconds counts scaled time; at a scale of
	      // 0 the coroutine would never reach the load.
	      Time.timeScale = 1;
		  StartCoroutine(GameMenu());
	    }
	}
	
	public virtual IEnumerator GameMenu()
	{	
	     yield return new WaitForSeconds(1);
		 Application.LoadLevel("0001");
		}
}
