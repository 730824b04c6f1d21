/*
 * Shows five level slots whose open state and star image come from saved integers keyed Lv16 to
 * Lv20. Unity calls OnGUI repeatedly, and each call reapplies those values to Inspector-assigned
 * objects by switching them on or off. A left click that hits any collider is handled in Update:
 * unless Exit_Pic is showing, it may spawn a sound and then starts gogame. gogame reads the shared
 * hit field, compares the hit object with objects found by name and, after a short wait, loads one
 * of five level scenes or the pages linked by Menu_UP and Menu_Next.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Menu0004 : MonoBehaviour
{

    /// <summary>
    /// The latest raycast result. Update fills it and gogame reads it when the coroutine starts.
    /// </summary>
    public RaycastHit hit;
    /// <summary>
    /// This holds the object taken from hit at the start of gogame, which every branch compares
    /// against.
    /// </summary>
    public GameObject matchOne;

    /// <summary>
    /// These five ints take the values read from Lv16Store0 to Lv20Store0, one per slot. They live
    /// only for the star checks in OnGUI.
    /// </summary>
    int Menu_Star0_Lv001;
    int Menu_Star0_Lv002;
    int Menu_Star0_Lv003;
    int Menu_Star0_Lv004;
    int Menu_Star0_Lv005;

    /// <summary>
    /// In each slot, the open pair (Cat, Start) and the locked pair (CatNo, StartNo) are shown in
    /// turn. Each pass leaves exactly one star object active.
    /// </summary>
    public GameObject Menu_Cat_001;
    public GameObject Menu_CatNo_001;
    public GameObject Menu_Star0_001;
    public GameObject Menu_Star1_001;
    public GameObject Menu_Star2_001;
    public GameObject Menu_Star3_001;
    /// <summary>
    /// gogame finds this by the scene name Menu_Start_001 rather than through this field, so the
    /// name and a collider on it both matter.
    /// </summary>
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

    /// <summary>
    /// This object is instantiated on each accepted click when the Sound pref reads 0.
    /// </summary>
    public GameObject Sound_Button;

    /// <summary>
    /// Any click is ignored for as long as this object is active.
    /// </summary>
    public GameObject Exit_Pic;

    /// <summary>
    /// OnGUI recomputes everything from PlayerPrefs on every call, so saving a new value changes
    /// the display on the next GUI pass.
    /// </summary>
    public virtual void OnGUI()
    {

        // Only a stored 1 counts as open. A key that was never set reads as 0 and shows the locked
        // pair.
        if (PlayerPrefs.GetInt("Lv16Store3") == 1)
        {
            Menu_Cat_001.active = true;
            Menu_CatNo_001.active = false;
            Menu_Start_001.active = true;
            Menu_StartNo_001.active = false;
        }

        // This is the exact opposite of the test above, so the two pairs are never both on.
        if (PlayerPrefs.GetInt("Lv16Store3") != 1)
        {
            Menu_Cat_001.active = false;
            Menu_CatNo_001.active = true;
            Menu_Start_001.active = false;
            Menu_StartNo_001.active = true;
        }

        Menu_Star0_Lv001 = PlayerPrefs.GetInt("Lv16Store0");

        // Bands are tested from high to low. Example: 90 shows Star3.
        if (Menu_Star0_Lv001 >= 75)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = true;
        }
        // Example: 74 shows Star2, and 75 belongs to the band above.
        if (Menu_Star0_Lv001 < 75 && Menu_Star0_Lv001 >= 50)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = true;
            Menu_Star3_001.active = false;

        }
        // Values 1 to 49 end here with Star1. For 0 this block runs but the next one overrides it.
        if (Menu_Star0_Lv001 < 50 && Menu_Star0_Lv001 >= 0)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = true;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }

        // Zero and negative values all end with Star0, because this check comes after the other
        // three.
        if (Menu_Star0_Lv001 < 1)
        {
            Menu_Star0_001.active = true;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }



        //level 2

        if (PlayerPrefs.GetInt("Lv17Store3") == 1)
        {
            Menu_Cat_002.active = true;
            Menu_CatNo_002.active = false;
            Menu_Start_002.active = true;
            Menu_StartNo_002.active = false;
        }

        if (PlayerPrefs.GetInt("Lv17Store3") != 1)
        {
            Menu_Cat_002.active = false;
            Menu_CatNo_002.active = true;
            Menu_Start_002.active = false;
            Menu_StartNo_002.active = true;
        }

        // The second slot uses the same thresholds. Example: 50 gives Star2.
        Menu_Star0_Lv002 = PlayerPrefs.GetInt("Lv17Store0");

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





        //level 3
        if (PlayerPrefs.GetInt("Lv18Store3") == 1)
        {
            Menu_Cat_003.active = true;
            Menu_CatNo_003.active = false;
            Menu_Start_003.active = true;
            Menu_StartNo_003.active = false;
        }

        if (PlayerPrefs.GetInt("Lv18Store3") != 1)
        {
            Menu_Cat_003.active = false;
            Menu_CatNo_003.active = true;
            Menu_Start_003.active = false;
            Menu_StartNo_003.active = true;
        }

        // The third slot reads Lv18Store0, and a missing key again means Star0.
        Menu_Star0_Lv003 = PlayerPrefs.GetInt("Lv18Store0");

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





        //level 4
        if (PlayerPrefs.GetInt("Lv19Store3") == 1)
        {
            Menu_Cat_004.active = true;
            Menu_CatNo_004.active = false;
            Menu_Start_004.active = true;
            Menu_StartNo_004.active = false;
        }

        if (PlayerPrefs.GetInt("Lv19Store3") != 1)
        {
            Menu_Cat_004.active = false;
            Menu_CatNo_004.active = true;
            Menu_Start_004.active = false;
            Menu_StartNo_004.active = true;
        }

        // In the fourth slot, a stored 30 leaves Star1 on.
        Menu_Star0_Lv004 = PlayerPrefs.GetInt("Lv19Store0");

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





        //level 5

        if (PlayerPrefs.GetInt("Lv20Store3") == 1)
        {
            // The fifth slot opens only when Lv20Store3 equals 1.
            Menu_Cat_005.active = true;
            Menu_CatNo_005.active = false;
            Menu_Start_005.active = true;
            Menu_StartNo_005.active = false;
        }

        if (PlayerPrefs.GetInt("Lv20Store3") != 1)
        {
            Menu_Cat_005.active = false;
            Menu_CatNo_005.active = true;
            Menu_Start_005.active = false;
            Menu_StartNo_005.active = true;
        }

        Menu_Star0_Lv005 = PlayerPrefs.GetInt("Lv20Store0");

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

        // Being the final check, this settles a stored 0 as Star0 for the fifth slot.
        if (Menu_Star0_Lv005 < 1)
        {
            Menu_Star0_005.active = true;
            Menu_Star1_005.active = false;
            Menu_Star2_005.active = false;
            Menu_Star3_005.active = false;
        }
    }


    /// <summary>
    /// The click is handled in the frame the left button is pressed, and only when the ray hits a
    /// collider.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The ray comes from the camera tagged MainCamera, through the cursor's screen
            // position.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
            {
                // The sound and coroutine run for any hit collider, not only for the named
                // buttons.
                if (!Exit_Pic.active)
                {
                    // Sound is on when the Sound pref is 0, so a player with no saved setting
                    // hears it.
                    if (PlayerPrefs.GetInt("Sound") == 0) Instantiate(Sound_Button, transform.position, transform.rotation);
                    // gogame copies hit before yielding, so overlapping clicks each act on their
                    // own object.
                    StartCoroutine(gogame());
                }

            }
        }
    }

    /// <summary>
    /// This coroutine matches the clicked object against named scene objects and loads the scene
    /// tied to the first match after a short wait.
    /// </summary>
    public virtual System.Collections.IEnumerator gogame()
    {

        matchOne = hit.transform.gameObject;

        // Inactive objects are not returned by GameObject.Find. A locked slot whose start object
        // is turned off by OnGUI therefore cannot load 016.
        if (matchOne == GameObject.Find("Menu_Start_001"))
        {
            // Reset because timeScale persists into the next scene, and first because the delay
            // counts scaled time.
            Time.timeScale = 1;
            // The delay lets the click sound play.
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("016");
        }

        // The second slot loads 017 after the same reset and wait.
        if (matchOne == GameObject.Find("Menu_Start_002"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("017");
        }

        if (matchOne == GameObject.Find("Menu_Start_003"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("018");
        }

        if (matchOne == GameObject.Find("Menu_Start_004"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("019");
        }

        if (matchOne == GameObject.Find("Menu_Start_005"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("020");
        }

        // Menu_UP leads to 0003 and Menu_Next leads to 0005.
        if (matchOne == GameObject.Find("Menu_UP"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("0003");
        }

        // Nothing is loaded when the clicked object matches none of these names.
        if (matchOne == GameObject.Find("Menu_Next"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("0005");
        }
    }
}
