/*
 * Runs a five-slot level select screen. Every OnGUI pass reads saved progress from PlayerPrefs
 * and, for each slot, switches its unlocked or locked objects and its star objects on or off.
 * Update turns a left click into a raycast and, unless Exit_Pic is showing, starts the gogame
 * coroutine. Update stores the raycast result in the shared hit field before starting gogame,
 * which reads it at once and compares the clicked object by name with the start buttons, Menu_UP
 * and Menu_Next. A match resets the time scale, waits half a second and loads the scene tied to
 * that object.
 */
using UnityEngine;
using System.Collections;

    [System.Serializable]
public class Menu0005 : MonoBehaviour
{
    /// <summary>
    /// Physics.Raycast in Update writes this, and gogame reads it on its first step, so it holds
    /// the click that started that coroutine.
    /// </summary>
    public RaycastHit hit;
    /// <summary>
    /// Holds the GameObject under the accepted click; gogame compares it with objects looked up by
    /// name.
    /// </summary>
    public GameObject matchOne;

    /// <summary>
    /// Holds one saved score per slot. OnGUI re-reads it from PlayerPrefs on every call and uses it
    /// only for the threshold checks that follow the read.
    /// </summary>
    private int Menu_Star0_Lv001;
    private int Menu_Star0_Lv002;
    private int Menu_Star0_Lv003;
    private int Menu_Star0_Lv004;
    private int Menu_Star0_Lv005;

    
    /// <summary>
    /// Each slot has eight Inspector-assigned objects: an unlocked and a locked Cat pair, four star
    /// objects of which OnGUI leaves one active, and an unlocked and a locked start button pair.
    /// OnGUI dereferences every one of them on each call, so all of them must be assigned.
    /// </summary>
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

    /// <summary>
    /// This prefab is cloned at this object's position for each accepted click while the saved
    /// Sound value is 0.
    /// </summary>
    public GameObject Sound_Button;

    /// <summary>
    /// While this object is active, Update ignores clicks even when they hit a collider.
    /// </summary>
    public GameObject Exit_Pic;


    /// <summary>
    /// Runs one or more times per frame and caches nothing, so each slot follows the latest saved
    /// values. Each slot goes through two steps, unlock state and then stars, using keys Lv21 to
    /// Lv25 for slots 1 to 5.
    /// </summary>
    public void OnGUI()
    {
        //Lv01
        if (PlayerPrefs.GetInt("Lv21Store3") == 1)
        {
             // A saved Store3 value of exactly 1 marks the slot as unlocked: the Cat and start
             // button objects are shown and their No counterparts are hidden.
             Menu_Cat_001.active = true;
             Menu_CatNo_001.active = false;
             Menu_Start_001.active = true;
             Menu_StartNo_001.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv21Store3") != 1)
        {
             // Any other value, including the 0 that PlayerPrefs.GetInt returns for a key never
             // saved, shows the locked pair. An inactive start button cannot be hit by the raycast
             // or found by gogame, so the slot cannot be started.
             Menu_Cat_001.active = false;
             Menu_CatNo_001.active = true;
             Menu_Start_001.active = false;
             Menu_StartNo_001.active = true;
        }

        //Lv01獲得之星星
        Menu_Star0_Lv001 = PlayerPrefs.GetInt("Lv21Store0");
        // The score bands select exactly one star object: 75 and above shows Star3, 50 to 74 shows
        // Star2, and 0 to 49 shows Star1.
        if (Menu_Star0_Lv001 >= 75)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = true;
        }
        else if (Menu_Star0_Lv001 < 75 && Menu_Star0_Lv001 >= 50)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = true;
            Menu_Star3_001.active = false;
        }
        else if (Menu_Star0_Lv001 < 50 && Menu_Star0_Lv001 >= 0)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = true;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }
        // This check sits outside the chain above, so it overrides the chain for any value below
        // 1. A score of 0 first takes the Star1 branch and then ends here showing Star0. A
        // negative score matches no branch above and is handled only here.
        if (Menu_Star0_Lv001 < 1)
        {
            Menu_Star0_001.active = true;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }

        //Lv02
        if (PlayerPrefs.GetInt("Lv22Store3") == 1)
        {
            // Uses the same unlock rule as slot 1, driven by Lv22Store3.
            Menu_Cat_002.active = true;
            Menu_CatNo_002.active = false;
            Menu_Start_002.active = true;
            Menu_StartNo_002.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv22Store3") != 1)
        {
            Menu_Cat_002.active = false;
            Menu_CatNo_002.active = true;
            Menu_Start_002.active = false;
            Menu_StartNo_002.active = true;
        }

        //Lv02獲得之星星
        Menu_Star0_Lv002 = PlayerPrefs.GetInt("Lv22Store0");
        // Example: a saved Lv22Store0 of 60 falls in the 50 to 74 band and leaves only
        // Menu_Star2_002 active.
        if (Menu_Star0_Lv002 >= 75)
        {
            Menu_Star0_002.active = false;
            Menu_Star1_002.active = false;
            Menu_Star2_002.active = false;
            Menu_Star3_002.active = true;
        }
        else if (Menu_Star0_Lv002 < 75 && Menu_Star0_Lv002 >= 50)
        {
            Menu_Star0_002.active = false;
            Menu_Star1_002.active = false;
            Menu_Star2_002.active = true;
            Menu_Star3_002.active = false;
        }
        else if (Menu_Star0_Lv002 < 50 && Menu_Star0_Lv002 >= 0)
        {
            Menu_Star0_002.active = false;
            Menu_Star1_002.active = true;
            Menu_Star2_002.active = false;
            Menu_Star3_002.active = false;
        }
        // As in slot 1, a score of 0 ends with Star0 shown even though the one-star branch ran
        // first.
        if (Menu_Star0_Lv002 < 1)
        {
            Menu_Star0_002.active = true;
            Menu_Star1_002.active = false;
            Menu_Star2_002.active = false;
            Menu_Star3_002.active = false;
        }

        //Lv03
        if (PlayerPrefs.GetInt("Lv23Store3") == 1)
        {
            // Slot 3 unlocks only when Lv23Store3 equals 1.
            Menu_Cat_003.active = true;
            Menu_CatNo_003.active = false;
            Menu_Start_003.active = true;
            Menu_StartNo_003.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv23Store3") != 1)
        {
            Menu_Cat_003.active = false;
            Menu_CatNo_003.active = true;
            Menu_Start_003.active = false;
            Menu_StartNo_003.active = true;
        }

        //Lv03獲得之星星
        Menu_Star0_Lv003 = PlayerPrefs.GetInt("Lv23Store0");
        // Example: a Lv23Store0 of exactly 75 reaches the first branch, so Star3 is shown.
        if (Menu_Star0_Lv003 >= 75)
        {
            Menu_Star0_003.active = false;
            Menu_Star1_003.active = false;
            Menu_Star2_003.active = false;
            Menu_Star3_003.active = true;
        }
        else if (Menu_Star0_Lv003 < 75 && Menu_Star0_Lv003 >= 50)
        {
            Menu_Star0_003.active = false;
            Menu_Star1_003.active = false;
            Menu_Star2_003.active = true;
            Menu_Star3_003.active = false;
        }
        else if (Menu_Star0_Lv003 < 50 && Menu_Star0_Lv003 >= 0)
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

        //Lv04
        if (PlayerPrefs.GetInt("Lv24Store3") == 1)
        {
            // Slot 4 unlocks only when Lv24Store3 equals 1.
            Menu_Cat_004.active = true;
            Menu_CatNo_004.active = false;
            Menu_Start_004.active = true;
            Menu_StartNo_004.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv24Store3") != 1)
        {
            Menu_Cat_004.active = false;
            Menu_CatNo_004.active = true;
            Menu_Start_004.active = false;
            Menu_StartNo_004.active = true;
        }

        //Lv04獲得之星星
        Menu_Star0_Lv004 = PlayerPrefs.GetInt("Lv24Store0");
        // Example: a Lv24Store0 of 49 falls below the 50 boundary and shows Star1.
        if (Menu_Star0_Lv004 >= 75)
        {
            Menu_Star0_004.active = false;
            Menu_Star1_004.active = false;
            Menu_Star2_004.active = false;
            Menu_Star3_004.active = true;
        }
        else if (Menu_Star0_Lv004 < 75 && Menu_Star0_Lv004 >= 50)
        {
            Menu_Star0_004.active = false;
            Menu_Star1_004.active = false;
            Menu_Star2_004.active = true;
            Menu_Star3_004.active = false;
        }
        else if (Menu_Star0_Lv004 < 50 && Menu_Star0_Lv004 >= 0)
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

        //Lv05
        if (PlayerPrefs.GetInt("Lv25Store3") == 1)
        {
            // Slot 5 unlocks only when Lv25Store3 equals 1.
            Menu_Cat_005.active = true;
            Menu_CatNo_005.active = false;
            Menu_Start_005.active = true;
            Menu_StartNo_005.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv25Store3") != 1)
        {
            Menu_Cat_005.active = false;
            Menu_CatNo_005.active = true;
            Menu_Start_005.active = false;
            Menu_StartNo_005.active = true;
        }

        //Lv05獲得之星星--------------------------------------------
        Menu_Star0_Lv005 = PlayerPrefs.GetInt("Lv25Store0");
        // Lv25Store0 is banded the same way; a value of 1 is the lowest score that keeps Star1
        // shown.
        if (Menu_Star0_Lv005 >= 75)
        {
            Menu_Star0_005.active = false;
            Menu_Star1_005.active = false;
            Menu_Star2_005.active = false;
            Menu_Star3_005.active = true;
        }
        else if (Menu_Star0_Lv005 < 75 && Menu_Star0_Lv005 >= 50)
        {
            Menu_Star0_005.active = false;
            Menu_Star1_005.active = false;
            Menu_Star2_005.active = true;
            Menu_Star3_005.active = false;
        }
        else if (Menu_Star0_Lv005 < 50 && Menu_Star0_Lv005 >= 0)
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
    /// Only a left click that hits a collider while Exit_Pic is hidden plays the sound and starts
    /// gogame. Clicks on empty space do nothing.
    /// </summary>
    public void Update () {

        if (Input.GetMouseButtonDown(0))    // 檢查是否按滑鼠左鍵
        {
            // A camera tagged MainCamera must exist, because Camera.main supplies the ray through
            // the cursor position. The cast has no distance limit.
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit ,Mathf.Infinity))
                if (Exit_Pic.active == false)
                {
                    // The sound plays when Sound is 0, which is also what GetInt returns before
                    // any value has been saved.
                    if (PlayerPrefs.GetInt("Sound") == 0)
                        Instantiate(Sound_Button, transform.position, transform.rotation);
                    // gogame runs synchronously up to its first yield, so it reads hit before a
                    // later click can overwrite it.
                    StartCoroutine(gogame());

                }
        }
	}


    /// <summary>
    /// GameObject.Find returns only active objects, so a hidden start button never equals the
    /// clicked object. Every check is a separate if, and a click on any other collider ends the
    /// coroutine without waiting or loading.
    /// </summary>
    public IEnumerator gogame()
        {
            // hit.transform belongs to the object whose collider the raycast in Update struck.
            matchOne = hit.transform.gameObject;

            // The slot 1 start button loads scene 021; slots 2 to 5 load 022 to 025 in the same
            // way.
            if (matchOne == GameObject.Find ("Menu_Start_001"))
            {

                // timeScale persists across scene loads, so it is reset to 1 before entering the
                // next scene, and before the scaled wait, which would never end at 0.
                Time.timeScale = 1;
                // The load starts after half a second of scaled time, which equals real time once
                // the time scale is 1.
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("021");
            }
            if (matchOne == GameObject.Find ("Menu_Start_002"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("022");
            }
            if (matchOne == GameObject.Find ("Menu_Start_003"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("023");
            }
            if (matchOne == GameObject.Find ("Menu_Start_004"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("024");
            }
            if (matchOne == GameObject.Find ("Menu_Start_005"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("025");
            }

            // Menu_UP and Menu_Next are not fields of this class, so they are found only by name.
            // Menu_UP loads scene 0004.
            if (matchOne == GameObject.Find ("Menu_UP"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("0004");
            }
             // Menu_Next loads scene 0006.
             if (matchOne == GameObject.Find ("Menu_Next"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("0006");
            }
        }
}
