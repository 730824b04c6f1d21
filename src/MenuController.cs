/*
 * Runs the level-select screen. Each GUI pass turns on level 1's start object. For levels 2 to 10,
 * it shows either the start object or its locked counterpart, depending on whether that level's
 * LvNNStore3 key is 1. A left click that raycasts onto any collider, while Exit_Pic is hidden,
 * plays the click sound and starts gogame. gogame compares the clicked object with each active
 * start object by name and loads the matching scene after half a second.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MenuController : MonoBehaviour
{
	/// <summary>
	/// Written by Physics.Raycast in Update and read by gogame.
	/// </summary>
	public RaycastHit hit;
	/// <summary>
	/// Holds the object that the last handled click hit.
	/// </summary>
	public GameObject matchOne;
	
	/// <summary>
	/// Each level has a pair: Menu_Start_NNN is the object the player can click, and
	/// Menu_StartNo_NNN is shown in its place while the level is still locked.
	/// </summary>
	public GameObject Menu_Start_001;
	public GameObject Menu_StartNo_001;
	public GameObject Menu_Start_002;
	public GameObject Menu_StartNo_002;
	public GameObject Menu_Start_003;
	public GameObject Menu_StartNo_003;
	public GameObject Menu_Start_004;
	public GameObject Menu_StartNo_004;
	public GameObject Menu_Start_005;
	public GameObject Menu_StartNo_005;
	public GameObject Menu_Start_006;
	public GameObject Menu_StartNo_006;
	public GameObject Menu_Start_007;
	public GameObject Menu_StartNo_007;
	public GameObject Menu_Start_008;
	public GameObject Menu_StartNo_008;
	public GameObject Menu_Start_009;
	public GameObject Menu_StartNo_009;
	public GameObject Menu_Start_010;
	public GameObject Menu_StartNo_010;
	
	/// <summary>
	/// A prefab that is instantiated at this object's position for each click sound.
	/// </summary>
	public GameObject Sound_Button;
	/// <summary>
	/// When this is active, the Exit dialog is open and clicks on the level buttons are ignored.
	/// </summary>
	public GameObject Exit_Pic;
	
	/// <summary>
	/// Runs on every GUI event, so each pair is set again many times per frame. Each == 1 and != 1
	/// pair of tests is exhaustive, so exactly one object of each pair ends up active. A key that
	/// was never saved reads as 0, so that level shows as locked.
	/// </summary>
	public virtual void OnGUI()
	{
	// Level 1 has no unlock key here, so its start object is always enabled.
	Menu_Start_001.active = true;

		
		// For example, with Lv02Store3 = 1, Menu_Start_002 is shown and Menu_StartNo_002 is
		// hidden; with any other value, the reverse happens.
		if(PlayerPrefs.GetInt("Lv02Store3") == 1)
		{
		Menu_Start_002.active = true;
		Menu_StartNo_002.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv02Store3") != 1)
		{
		Menu_Start_002.active = false;
		Menu_StartNo_002.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv03Store3") == 1)
		{
		Menu_Start_003.active = true;
		Menu_StartNo_003.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv03Store3") != 1)
		{
		Menu_Start_003.active = false;
		Menu_StartNo_003.active = true;
		}

		if(PlayerPrefs.GetInt("Lv04Store3") == 1)
		{
		Menu_Start_004.active = true;
		Menu_StartNo_004.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv04Store3") != 1)
		{
		Menu_Start_004.active = false;
		Menu_StartNo_004.active = true;
		}

		if(PlayerPrefs.GetInt("Lv05Store3") == 1)
		{
		Menu_Start_005.active = true;
		Menu_StartNo_005.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv05Store3") != 1)
		{
		Menu_Start_005.active = false;
		Menu_StartNo_005.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv06Store3") == 1)
		{
		Menu_Start_006.active = true;
		Menu_StartNo_006.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv06Store3") != 1)
		{
		Menu_Start_006.active = false;
		Menu_StartNo_006.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv07Store3") == 1)
		{
		Menu_Start_007.active = true;
		Menu_StartNo_007.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv07Store3") != 1)
		{
		Menu_Start_007.active = false;
		Menu_StartNo_007.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv08Store3") == 1)
		{
		Menu_Start_008.active = true;
		Menu_StartNo_008.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv08Store3") != 1)
		{
		Menu_Start_008.active = false;
		Menu_StartNo_008.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv09Store3") == 1)
		{
		Menu_Start_009.active = true;
		Menu_StartNo_009.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv09Store3") != 1)
		{
		Menu_Start_009.active = false;
		Menu_StartNo_009.active = true;
		}
		
		if(PlayerPrefs.GetInt("Lv10Store3") == 1)
		{
		Menu_Start_010.active = true;
		Menu_StartNo_010.active = false;
		}
		
		if(PlayerPrefs.GetInt("Lv10Store3") != 1)
		{
		Menu_Start_010.active = false;
		Menu_StartNo_010.active = true;
		}
	}
	
	/// <summary>
	/// Raycasts from the main camera through the mouse position on the frame the left button goes
	/// down.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit, Mathf.Infinity))
			{
				// Any hit on a collider plays the click sound here, even if it is not a start
				// object; gogame decides whether a level actually loads.
				if (Exit_Pic.active == false)
				{	
					if (PlayerPrefs.GetInt("Sound") == 0)
			  Instantiate (Sound_Button, transform.position, transform.rotation);
					// StartCoroutine runs gogame up to its first yield straight away, so hit is
					// read before a later click can overwrite it.
					StartCoroutine(gogame()); 
				}
			}
		}
	}
	
	public virtual IEnumerator gogame()
	{
	// Copies the hit object now, because hit is shared with Update.
	matchOne= hit.transform.gameObject;
	
                
// GameObject.Find returns only active objects. A locked level's start object is inactive, so its
// Find gives null and the test fails; a click on a locked slot therefore loads nothing.
if (matchOne== GameObject.Find("Menu_Start_001"))
  {
   // Resets timeScale because a paused scale of 0 would otherwise carry into the loaded level,
   // and first, because the scaled wait below would never end at 0.
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   // With timeScale at 1, the 0.5-second wait ends before the scene named "001" loads.
   Application.LoadLevel("001");
  }

if (matchOne== GameObject.Find("Menu_Start_002"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("002");
  }

if (matchOne== GameObject.Find("Menu_Start_003"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("003");
  }

if (matchOne== GameObject.Find("Menu_Start_004"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("004");
  }

if (matchOne== GameObject.Find("Menu_Start_005"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("005");
  }

if (matchOne== GameObject.Find("Menu_Start_006"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("006");
  }

if (matchOne== GameObject.Find("Menu_Start_007"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("007");
  }

if (matchOne== GameObject.Find("Menu_Start_008"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("008");
  }

if (matchOne== GameObject.Find("Menu_Start_009"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("009");
  }

if (matchOne== GameObject.Find("Menu_Start_010"))
  {
   Time.timeScale = 1;
   yield return new WaitForSeconds(0.5F);
   Application.LoadLevel("010");
  }
}
}
