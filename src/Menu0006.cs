/*
 * Runs a level select screen from saved progress. On every OnGUI pass, the first four slots read
 * keys Lv26 to Lv29 from PlayerPrefs and switch their unlocked or locked objects and their star
 * objects. The fifth slot only has two objects forced on. Update turns an accepted left click into
 * a raycast result held in the shared hit field and starts gogame. gogame matches the clicked
 * object by name and, after resetting the time scale and waiting half a second, loads a level
 * scene or one of the page scenes.
 */
using UnityEngine;
using System.Collections;

    [System.Serializable]
public class Menu0006 : MonoBehaviour
{
    /// <summary>
    /// Update writes this field and gogame reads it before its first yield, so each coroutine sees
    /// the click that started it.
    /// </summary>
    public RaycastHit hit;
    /// <summary>
    /// Holds the clicked GameObject, compared with objects that GameObject.Find returns by name.
    /// </summary>
    public GameObject matchOne;

    /// <summary>
    /// Only the first four of these hold a score. Menu_Star0_Lv005 is never assigned in this class.
    /// </summary>
    private int Menu_Star0_Lv001;
    private int Menu_Star0_Lv002;
    private int Menu_Star0_Lv003;
    private int Menu_Star0_Lv004;
    private int Menu_Star0_Lv005;

    
    /// <summary>
    /// Slots 1 to 4 each use eight objects, and OnGUI dereferences every one of them on each call,
    /// so they must all be assigned.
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

    /// <summary>
    /// OnGUI only uses Menu_Cat_005 and Menu_StartNo_005; the other slot 5 objects keep whatever
    /// state the scene gives them.
    /// </summary>
    public GameObject Menu_Cat_005;
    public GameObject Menu_CatNo_005;
    public GameObject Menu_Star0_005;
    public GameObject Menu_Star1_005;
    public GameObject Menu_Star2_005;
    public GameObject Menu_Star3_005;
    public GameObject Menu_Start_005;
    public GameObject Menu_StartNo_005;

    /// <summary>
    /// This prefab is cloned for each accepted click while the saved Sound value is 0.
    /// </summary>
    public GameObject Sound_Button;

    /// <summary>
    /// While this object is active, Update ignores clicks that hit a collider.
    /// </summary>
    public GameObject Exit_Pic;
    



    /// <summary>
    /// Runs one or more times per frame and re-reads PlayerPrefs each time, so the slots reflect
    /// the latest saved values.
    /// </summary>
    public void OnGUI()
    {
        //Lv01
        if (PlayerPrefs.GetInt("Lv26Store3") == 1)
        {
             // A Store3 value of exactly 1 marks the slot as unlocked and shows the Cat and start
             // button objects.
             Menu_Cat_001.active = true;
             Menu_CatNo_001.active = false;
             Menu_Start_001.active = true;
             Menu_StartNo_001.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv26Store3") != 1)
        {
             // Any other value, including the 0 returned for a missing key, shows the locked pair.
             // The inactive start button then cannot be clicked or found by gogame.
             Menu_Cat_001.active = false;
             Menu_CatNo_001.active = true;
             Menu_Start_001.active = false;
             Menu_StartNo_001.active = true;
        }

        //Lv01獲得之星星
        Menu_Star0_Lv001 = PlayerPrefs.GetInt("Lv26Store0");
        // 75 and above shows Star3, 50 to 74 shows Star2, and 0 to 49 shows Star1.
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
        // This independent check overrides the bands for any value below 1. Example: a score of 0
        // takes the Star1 branch and is then switched to Star0.
        if (Menu_Star0_Lv001 < 1)
        {
            Menu_Star0_001.active = true;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }

        //Lv02
        if (PlayerPrefs.GetInt("Lv27Store3") == 1)
        {
            // Slot 2 uses Lv27Store3 with the same rule.
            Menu_Cat_002.active = true;
            Menu_CatNo_002.active = false;
            Menu_Start_002.active = true;
            Menu_StartNo_002.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv27Store3") != 1)
        {
            Menu_Cat_002.active = false;
            Menu_CatNo_002.active = true;
            Menu_Start_002.active = false;
            Menu_StartNo_002.active = true;
        }

        //Lv02獲得之星星
        Menu_Star0_Lv002 = PlayerPrefs.GetInt("Lv27Store0");
        // Example: a Lv27Store0 of 80 shows only Menu_Star3_002.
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
        // A negative score matches none of the bands, so this check alone sets its display.
        if (Menu_Star0_Lv002 < 1)
        {
            Menu_Star0_002.active = true;
            Menu_Star1_002.active = false;
            Menu_Star2_002.active = false;
            Menu_Star3_002.active = false;
        }

        //Lv03
        if (PlayerPrefs.GetInt("Lv28Store3") == 1)
        {
            // Slot 3 uses Lv28Store3.
            Menu_Cat_003.active = true;
            Menu_CatNo_003.active = false;
            Menu_Start_003.active = true;
            Menu_StartNo_003.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv28Store3") != 1)
        {
            Menu_Cat_003.active = false;
            Menu_CatNo_003.active = true;
            Menu_Start_003.active = false;
            Menu_StartNo_003.active = true;
        }

        //Lv03獲得之星星
        Menu_Star0_Lv003 = PlayerPrefs.GetInt("Lv28Store0");
        // Example: a Lv28Store0 of 50 is the lowest value that shows Star2.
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
        if (PlayerPrefs.GetInt("Lv29Store3") == 1)
        {
            // Slot 4 uses Lv29Store3.
            Menu_Cat_004.active = true;
            Menu_CatNo_004.active = false;
            Menu_Start_004.active = true;
            Menu_StartNo_004.active = false;
        }
        else if (PlayerPrefs.GetInt("Lv29Store3") != 1)
        {
            Menu_Cat_004.active = false;
            Menu_CatNo_004.active = true;
            Menu_Start_004.active = false;
            Menu_StartNo_004.active = true;
        }

        //Lv04獲得之星星
        Menu_Star0_Lv004 = PlayerPrefs.GetInt("Lv29Store0");
        // Lv29Store0 is banded like the other slots.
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
        Menu_Cat_005.active = true;
        // Slot 5 reads no saved progress: these two objects are set active on every call and
        // nothing else in the slot changes.
        Menu_StartNo_005.active = true;

    }

    /// <summary>
    /// Only a left click that hits a collider while Exit_Pic is hidden plays the sound and starts
    /// gogame.
    /// </summary>
    public void Update () {

        if (Input.GetMouseButtonDown(0))    // 檢查是否按滑鼠左鍵
        {
            // A camera tagged MainCamera must exist, because Camera.main provides the ray through
            // the cursor.
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit ,Mathf.Infinity))
                if (Exit_Pic.active == false)
                {
                    // The sound plays when Sound is 0, the default for an unsaved key.
                    if (PlayerPrefs.GetInt("Sound") == 0)
                        Instantiate(Sound_Button, transform.position, transform.rotation);
                    // The coroutine reads hit before its first yield, so later clicks cannot
                    // change the object it matches.
                    StartCoroutine(gogame());

                }
        }
	}


    /// <summary>
    /// Each check compares the clicked object with an active object found by name. The checks are
    /// independent ifs, and there is no branch for Menu_Start_005, so clicking it loads nothing.
    /// </summary>
    public IEnumerator gogame()
        {
            // The object whose collider the raycast in Update struck.
            matchOne = hit.transform.gameObject;

            // Start buttons for slots 1 to 4 load scenes 026 to 029.
            if (matchOne == GameObject.Find ("Menu_Start_001"))
            {

                // timeScale survives scene loads, so it is reset to 1 first; the scaled delay would
                // never end at 0.
                Time.timeScale = 1;
                // The load happens after half a second of scaled time, which equals real time at a
                // time scale of 1.
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("026");
            }
            if (matchOne == GameObject.Find ("Menu_Start_002"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("027");
            }
            if (matchOne == GameObject.Find ("Menu_Start_003"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("028");
            }
            if (matchOne == GameObject.Find ("Menu_Start_004"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("029");
            }

            // Menu_UP loads scene 0005.
            if (matchOne == GameObject.Find ("Menu_UP"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("0005");
            }
             // Menu_Next loads scene 0001.
             if (matchOne == GameObject.Find ("Menu_Next"))
            {

                Time.timeScale = 1;
                yield return new WaitForSeconds(0.5f);
                Application.LoadLevel("0001");
            }
        }
}
