/*
 * Draws two buttons that edit saved progress directly. The larger Start button erases every
 * PlayerPrefs key, which includes Music and Sound, so both settings read as 0 afterwards. The
 * small Start2 button, placed at the same left edge and higher up, sets Lv01Store3 through
 * Lv22Store3 to 1. For example, after pressing it, the level-select screen shows all ten start
 * objects. The page chooser also finds Lv21Store3 = 1 but Lv26Store3 unset, so it loads "0005".
 */
using UnityEngine;
using System;

[Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    private String Lv01Store3;
    private String Lv02Store3;
    private String Lv03Store3;
    private String Lv04Store3;
    private String Lv05Store3;
    private String Lv06Store3;
    private String Lv07Store3;
    private String Lv08Store3;
    private String Lv09Store3;
    private String Lv10Store3;
    private String Lv11Store3;
    private String Lv12Store3;
    private String Lv13Store3;
    private String Lv14Store3;
    private String Lv15Store3;
    private String Lv16Store3;
    private String Lv17Store3;
    private String Lv18Store3;
    private String Lv19Store3;
    private String Lv20Store3;
    private String Lv21Store3;
    private String Lv22Store3;
    private String Lv23Store3;
    private String Lv24Store3;
    private String Lv25Store3;
    private String Lv26Store3;
    private String Lv27Store3;
    private String Lv28Store3;
    private String Lv29Store3;
    private String Lv30Store3;
    private String Lv31Store3;
	
	public GUISkin Start;
	public GUISkin Start2;
	
	public virtual void OnGUI()
	{
	GUI.skin = Start;
	
		// A width of 207 with an x of width/2-103.5 centres the button.
		if(GUI.Button(new Rect(Screen.width/2-103.5F,Screen.height/2+78,207,77),""))
		{
		PlayerPrefs.DeleteAll();
		}

		GUI.skin = Start2;
		
				if(GUI.Button(new Rect(Screen.width/2-103.5F,Screen.height/2,50,50),""))
		{
		// Only keys 01 to 22 are written; higher levels keep their stored values, which read as 0
		// when absent.
		PlayerPrefs.SetInt("Lv01Store3", 1);
		PlayerPrefs.SetInt("Lv02Store3", 1);
		PlayerPrefs.SetInt("Lv03Store3", 1);
		PlayerPrefs.SetInt("Lv04Store3", 1);		
		PlayerPrefs.SetInt("Lv05Store3", 1);		
		PlayerPrefs.SetInt("Lv06Store3", 1);
		PlayerPrefs.SetInt("Lv07Store3", 1);
		PlayerPrefs.SetInt("Lv08Store3", 1);
		PlayerPrefs.SetInt("Lv09Store3", 1);
		PlayerPrefs.SetInt("Lv10Store3", 1);		
		PlayerPrefs.SetInt("Lv11Store3", 1);		
		PlayerPrefs.SetInt("Lv12Store3", 1);
		PlayerPrefs.SetInt("Lv13Store3", 1);
		PlayerPrefs.SetInt("Lv14Store3", 1);
		PlayerPrefs.SetInt("Lv15Store3", 1);
		PlayerPrefs.SetInt("Lv16Store3", 1);		
		PlayerPrefs.SetInt("Lv17Store3", 1);		
		PlayerPrefs.SetInt("Lv18Store3", 1);
		PlayerPrefs.SetInt("Lv19Store3", 1);
		PlayerPrefs.SetInt("Lv20Store3", 1);
		PlayerPrefs.SetInt("Lv21Store3", 1);
		PlayerPrefs.SetInt("Lv22Store3", 1);
		}
	}
}
