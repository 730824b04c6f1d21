/*
 * Each frame, sets Sound_Game active while Music is 0 and inactive while it is 1, and leaves it
 * unchanged for any other value.
 */
using UnityEngine;
using System;

[Serializable]
public class 背景音開關判斷 : MonoBehaviour
{
    public GameObject Sound_Game;
	
	public virtual void Update()
   {
   if(PlayerPrefs.GetInt("Music") == 0)
   { 
	   Sound_Game.active = true; 
   }
   if(PlayerPrefs.GetInt("Music") == 1)
   { 
	   Sound_Game.active = false;
   }
   }
}
