/*
 * Level-select screen for five slots. On every GUI pass it reads PlayerPrefs keys Lv06 to Lv10 for
 * each slot. The Store3 flag switches between the Cat/Start and CatNo/StartNo objects, and the
 * Store0 best rating picks one of four star objects. Any click that hits a collider while Exit_Pic
 * is inactive plays the button sound and starts gogame. gogame compares the hit object with named
 * start and navigation objects and loads the matching scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Menu0002 : MonoBehaviour
{
	public RaycastHit hit;

	/// <summary>
	/// Object hit by the last click. gogame sets it from hit, which Update writes just before
	/// starting gogame.
	/// </summary>
	public GameObject matchOne;

	/// <summary>
	/// Best rating from Lv06Store0; fields 001 to 005 map to keys Lv06 to Lv10 and to scenes 006 to
	/// 010.
	/// </summary>
	private int Menu_Star0_Lv001;

	private int Menu_Star0_Lv002;

	private int Menu_Star0_Lv003;

	private int Menu_Star0_Lv004;

	private int Menu_Star0_Lv005;

	public GameObject Menu_Cat_001;

	public GameObject Menu_CatNo_001;

	public GameObject Menu_Star0_001;

	public GameObject Menu_Star1_001;

	public GameObject Menu_Star2_001;

	public GameObject Menu_Star3_001;

	public GameObject Menu_Start_001;

	public GameObject Menu_StartNo_001;

	public GameObject Menu_Cat_002;

	public GameObject Menu_CatNo_002;

	public GameObject Menu_Star0_002;

	public GameObject Menu_Star1_002;

	public GameObject Menu_Star2_002;

	public GameObject Menu_Star3_002;

	public GameObject Menu_Start_002;

	public GameObject Menu_StartNo_002;

	public GameObject Menu_Cat_003;

	public GameObject Menu_CatNo_003;

	public GameObject Menu_Star0_003;

	public GameObject Menu_Star1_003;

	public GameObject Menu_Star2_003;

	public GameObject Menu_Star3_003;

	public GameObject Menu_Start_003;

	public GameObject Menu_StartNo_003;

	public GameObject Menu_Cat_004;

	public GameObject Menu_CatNo_004;

	public GameObject Menu_Star0_004;

	public GameObject Menu_Star1_004;

	public GameObject Menu_Star2_004;

	public GameObject Menu_Star3_004;

	public GameObject Menu_Start_004;

	public GameObject Menu_StartNo_004;

	public GameObject Menu_Cat_005;

	public GameObject Menu_CatNo_005;

	public GameObject Menu_Star0_005;

	public GameObject Menu_Star1_005;

	public GameObject Menu_Star2_005;

	public GameObject Menu_Star3_005;

	public GameObject Menu_Start_005;

	public GameObject Menu_StartNo_005;

	public GameObject Sound_Button;

	/// <summary>
	/// While active, clicks on the menu are ignored.
	/// </summary>
	public GameObject Exit_Pic;

	/// <summary>
	/// Rereads every key on each pass, so PlayerPrefs changes show without reloading the scene. The
	/// five slot blocks follow one pattern and differ only in key prefix and object suffix.
	/// </summary>
	public virtual void OnGUI()
	{
		// Only a flag of exactly 1 activates Cat and Start; any other value, including a missing
		// key read as 0, activates CatNo and StartNo. GameObject.Find skips inactive objects, so
		// gogame can never match an inactive Start button.
		if (PlayerPrefs.GetInt("Lv06Store3") == 1)
		{
			Menu_Cat_001.active = true;
			Menu_CatNo_001.active = false;
			Menu_Start_001.active = true;
			Menu_StartNo_001.active = false;
		}
		if (PlayerPrefs.GetInt("Lv06Store3") != 1)
		{
			Menu_Cat_001.active = false;
			Menu_CatNo_001.active = true;
			Menu_Start_001.active = false;
			Menu_StartNo_001.active = true;
		}
		// Checks run in order, and later ones override earlier ones: 80 shows Star3, 60 Star2, 30
		// Star1, and 0 first sets Star1 and is then switched to Star0 by the last check, which
		// must stay last.
		Menu_Star0_Lv001 = PlayerPrefs.GetInt("Lv06Store0");
		if (Menu_Star0_Lv001 >= 75)
		{
			Menu_Star0_001.active = false;
			Menu_Star1_001.active = false;
			Menu_Star2_001.active = false;
			Menu_Star3_001.active = true;
		}
		if (Menu_Star0_Lv001 < 75 && Menu_Star0_Lv001 >= 50)
		{
			Menu_Star0_001.active = false;
			Menu_Star1_001.active = false;
			Menu_Star2_001.active = true;
			Menu_Star3_001.active = false;
		}
		// The lower bound keeps negative ratings out of this branch, so they reach Star0 only.
		if (Menu_Star0_Lv001 < 50 && Menu_Star0_Lv001 >= 0)
		{
			Menu_Star0_001.active = false;
			Menu_Star1_001.active = true;
			Menu_Star2_001.active = false;
			Menu_Star3_001.active = false;
		}
		if (Menu_Star0_Lv001 < 1)
		{
			Menu_Star0_001.active = true;
			Menu_Star1_001.active = false;
			Menu_Star2_001.active = false;
			Menu_Star3_001.active = false;
		}
		// Second slot, keyed on Lv07; Menu_Start_002 loads scene 007.
		if (PlayerPrefs.GetInt("Lv07Store3") == 1)
		{
			Menu_Cat_002.active = true;
			Menu_CatNo_002.active = false;
			Menu_Start_002.active = true;
			Menu_StartNo_002.active = false;
		}
		if (PlayerPrefs.GetInt("Lv07Store3") != 1)
		{
			Menu_Cat_002.active = false;
			Menu_CatNo_002.active = true;
			Menu_Start_002.active = false;
			Menu_StartNo_002.active = true;
		}
		// Same thresholds and override order as the first slot, read from Lv07Store0.
		Menu_Star0_Lv002 = PlayerPrefs.GetInt("Lv07Store0");
		if (Menu_Star0_Lv002 >= 75)
		{
			Menu_Star0_002.active = false;
			Menu_Star1_002.active = false;
			Menu_Star2_002.active = false;
			Menu_Star3_002.active = true;
		}
		if (Menu_Star0_Lv002 < 75 && Menu_Star0_Lv002 >= 50)
		{
			Menu_Star0_002.active = false;
			Menu_Star1_002.active = false;
			Menu_Star2_002.active = true;
			Menu_Star3_002.active = false;
		}
		if (Menu_Star0_Lv002 < 50 && Menu_Star0_Lv002 >= 0)
		{
			Menu_Star0_002.active = false;
			Menu_Star1_002.active = true;
			Menu_Star2_002.active = false;
			Menu_Star3_002.active = false;
		}
		if (Menu_Star0_Lv002 < 1)
		{
			Menu_Star0_002.active = true;
			Menu_Star1_002.active = false;
			Menu_Star2_002.active = false;
			Menu_Star3_002.active = false;
		}
		// Third slot, keyed on Lv08; Menu_Start_003 loads scene 008.
		if (PlayerPrefs.GetInt("Lv08Store3") == 1)
		{
			Menu_Cat_003.active = true;
			Menu_CatNo_003.active = false;
			Menu_Start_003.active = true;
			Menu_StartNo_003.active = false;
		}
		if (PlayerPrefs.GetInt("Lv08Store3") != 1)
		{
			Menu_Cat_003.active = false;
			Menu_CatNo_003.active = true;
			Menu_Start_003.active = false;
			Menu_StartNo_003.active = true;
		}
		// Same star rule, read from Lv08Store0.
		Menu_Star0_Lv003 = PlayerPrefs.GetInt("Lv08Store0");
		if (Menu_Star0_Lv003 >= 75)
		{
			Menu_Star0_003.active = false;
			Menu_Star1_003.active = false;
			Menu_Star2_003.active = false;
			Menu_Star3_003.active = true;
		}
		if (Menu_Star0_Lv003 < 75 && Menu_Star0_Lv003 >= 50)
		{
			Menu_Star0_003.active = false;
			Menu_Star1_003.active = false;
			Menu_Star2_003.active = true;
			Menu_Star3_003.active = false;
		}
		if (Menu_Star0_Lv003 < 50 && Menu_Star0_Lv003 >= 0)
		{
			Menu_Star0_003.active = false;
			Menu_Star1_003.active = true;
			Menu_Star2_003.active = false;
			Menu_Star3_003.active = false;
		}
		if (Menu_Star0_Lv003 < 1)
		{
			Menu_Star0_003.active = true;
			Menu_Star1_003.active = false;
			Menu_Star2_003.active = false;
			Menu_Star3_003.active = false;
		}
		// Fourth slot, keyed on Lv09; Menu_Start_004 loads scene 009.
		if (PlayerPrefs.GetInt("Lv09Store3") == 1)
		{
			Menu_Cat_004.active = true;
			Menu_CatNo_004.active = false;
			Menu_Start_004.active = true;
			Menu_StartNo_004.active = false;
		}
		if (PlayerPrefs.GetInt("Lv09Store3") != 1)
		{
			Menu_Cat_004.active = false;
			Menu_CatNo_004.active = true;
			Menu_Start_004.active = false;
			Menu_StartNo_004.active = true;
		}
		// Same star rule, read from Lv09Store0.
		Menu_Star0_Lv004 = PlayerPrefs.GetInt("Lv09Store0");
		if (Menu_Star0_Lv004 >= 75)
		{
			Menu_Star0_004.active = false;
			Menu_Star1_004.active = false;
			Menu_Star2_004.active = false;
			Menu_Star3_004.active = true;
		}
		if (Menu_Star0_Lv004 < 75 && Menu_Star0_Lv004 >= 50)
		{
			Menu_Star0_004.active = false;
			Menu_Star1_004.active = false;
			Menu_Star2_004.active = true;
			Menu_Star3_004.active = false;
		}
		if (Menu_Star0_Lv004 < 50 && Menu_Star0_Lv004 >= 0)
		{
			Menu_Star0_004.active = false;
			Menu_Star1_004.active = true;
			Menu_Star2_004.active = false;
			Menu_Star3_004.active = false;
		}
		if (Menu_Star0_Lv004 < 1)
		{
			Menu_Star0_004.active = true;
			Menu_Star1_004.active = false;
			Menu_Star2_004.active = false;
			Menu_Star3_004.active = false;
		}
		// Fifth slot, keyed on Lv10; Menu_Start_005 loads scene 010.
		if (PlayerPrefs.GetInt("Lv10Store3") == 1)
		{
			Menu_Cat_005.active = true;
			Menu_CatNo_005.active = false;
			Menu_Start_005.active = true;
			Menu_StartNo_005.active = false;
		}
		if (PlayerPrefs.GetInt("Lv10Store3") != 1)
		{
			Menu_Cat_005.active = false;
			Menu_CatNo_005.active = true;
			Menu_Start_005.active = false;
			Menu_StartNo_005.active = true;
		}
		// Same star rule, read from Lv10Store0; a missing key gives 0 and so Star0.
		Menu_Star0_Lv005 = PlayerPrefs.GetInt("Lv10Store0");
		if (Menu_Star0_Lv005 >= 75)
		{
			Menu_Star0_005.active = false;
			Menu_Star1_005.active = false;
			Menu_Star2_005.active = false;
			Menu_Star3_005.active = true;
		}
		if (Menu_Star0_Lv005 < 75 && Menu_Star0_Lv005 >= 50)
		{
			Menu_Star0_005.active = false;
			Menu_Star1_005.active = false;
			Menu_Star2_005.active = true;
			Menu_Star3_005.active = false;
		}
		if (Menu_Star0_Lv005 < 50 && Menu_Star0_Lv005 >= 0)
		{
			Menu_Star0_005.active = false;
			Menu_Star1_005.active = true;
			Menu_Star2_005.active = false;
			Menu_Star3_005.active = false;
		}
		if (Menu_Star0_Lv005 < 1)
		{
			Menu_Star0_005.active = true;
			Menu_Star1_005.active = false;
			Menu_Star2_005.active = false;
			Menu_Star3_005.active = false;
		}
	}

	/// <summary>
	/// Any collider counts. A hit on an object that is not a button still plays the sound and
	/// starts gogame, which then matches nothing and loads nothing.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity) && !Exit_Pic.active)
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					UnityEngine.Object.Instantiate(Sound_Button, transform.position, transform.rotation);
				}
				// gogame reads hit before its first yield, so a later click can't change the
				// target of a coroutine already started.
				StartCoroutine_Auto(gogame());
			}
		}
	}

	public virtual IEnumerator gogame()
	{
		// Each branch below compares with a fresh GameObject.Find lookup; the hit object can match
		// at most one of these distinct names.
		matchOne = hit.transform.gameObject;
		if (matchOne == GameObject.Find("Menu_Start_001"))
		{
			// Each branch first resets timeScale in case the pause menu froze it, since the scaled
			// wait would never end at 0, then waits half a second for the click sound.
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("006");
		}
		if (matchOne == GameObject.Find("Menu_Start_002"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("007");
		}
		if (matchOne == GameObject.Find("Menu_Start_003"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("008");
		}
		if (matchOne == GameObject.Find("Menu_Start_004"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("009");
		}
		if (matchOne == GameObject.Find("Menu_Start_005"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("010");
		}
		// Menu_UP and Menu_Next are navigation objects, not level slots, and lead to scenes 0001
		// and 0003.
		if (matchOne == GameObject.Find("Menu_UP"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("0001");
		}
		if (matchOne == GameObject.Find("Menu_Next"))
		{
			Time.timeScale = 1f;
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("0003");
		}
	}

	public virtual void Main()
	{
	}
}
