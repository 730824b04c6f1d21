/*
 * Runs a five-slot level page. On every GUI pass it reads two saved integers per slot from
 * PlayerPrefs and uses them to switch scene objects between an open look and a locked look, and to
 * choose one of four star images. Update handles clicks: it casts a ray from the main camera,
 * stores the result in the shared hit field, may spawn a click sound, and starts the gogame
 * coroutine. gogame matches the clicked object against objects found by name, waits half a second
 * and loads the linked scene. Every object field is used without a null check, so each must be
 * assigned in the Inspector.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Menu0003 : MonoBehaviour
{

    /// <summary>
    /// Physics.Raycast in Update writes this field and gogame reads it. It holds only the latest
    /// hit, so each new click replaces it.
    /// </summary>
    public RaycastHit hit;
    /// <summary>
    /// gogame sets this to the clicked object. It is compared by reference with objects looked up
    /// by name.
    /// </summary>
    public GameObject matchOne;

    /// <summary>
    /// These hold the values read from Lv11Store0 through Lv15Store0, one per slot. OnGUI
    /// overwrites them on every pass and uses them only for the star bands.
    /// </summary>
    int Menu_Star0_Lv001;
    int Menu_Star0_Lv002;
    int Menu_Star0_Lv003;
    int Menu_Star0_Lv004;
    int Menu_Star0_Lv005;

    /// <summary>
    /// Each numbered group of eight objects belongs to one slot. Cat and Start show when the slot
    /// is open, CatNo and StartNo show when it is locked, and OnGUI leaves exactly one of Star0 to
    /// Star3 active.
    /// </summary>
    public GameObject Menu_Cat_001;
    public GameObject Menu_CatNo_001;
    public GameObject Menu_Star0_001;
    public GameObject Menu_Star1_001;
    public GameObject Menu_Star2_001;
    public GameObject Menu_Star3_001;
    /// <summary>
    /// gogame never reads this field. It looks up a scene object named Menu_Start_001, so the
    /// clickable object must carry that name and have a collider for the raycast to hit.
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
    /// On each accepted click while the Sound pref is 0, this object is spawned at this component's
    /// position and rotation.
    /// </summary>
    public GameObject Sound_Button;

    /// <summary>
    /// While this object is active, Update ignores clicks, so no sound plays and no scene loads.
    /// </summary>
    public GameObject Exit_Pic;

    /// <summary>
    /// Unity may call OnGUI several times per frame, and each call repeats every read and toggle,
    /// so the display follows saved values without a separate refresh. It draws nothing and only
    /// switches objects through the legacy active property.
    /// </summary>
    public virtual void OnGUI()
    {

        // Only the exact value 1 opens the slot. PlayerPrefs.GetInt returns 0 for a missing key,
        // so a slot with nothing saved shows its locked objects.
        if (PlayerPrefs.GetInt("Lv11Store3") == 1)
        {
            Menu_Cat_001.active = true;
            Menu_CatNo_001.active = false;
            Menu_Start_001.active = true;
            Menu_StartNo_001.active = false;
        }

        // This test is the complement of the one above, so exactly one pair of objects ends up on.
        if (PlayerPrefs.GetInt("Lv11Store3") != 1)
        {
            Menu_Cat_001.active = false;
            Menu_CatNo_001.active = true;
            Menu_Start_001.active = false;
            Menu_StartNo_001.active = true;
        }

        Menu_Star0_Lv001 = PlayerPrefs.GetInt("Lv11Store0");

        // Example: a stored 80 passes only this test and leaves Star3 on.
        if (Menu_Star0_Lv001 >= 75)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = true;
        }
        // Example: 60 lands here and shows Star2. The upper bound of 75 keeps this band from
        // overlapping the one above.
        if (Menu_Star0_Lv001 < 75 && Menu_Star0_Lv001 >= 50)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = true;
            Menu_Star3_001.active = false;

        }
        // This covers 0 to 49. For 0 the next block then overrides it, so in effect this block
        // decides only 1 to 49.
        if (Menu_Star0_Lv001 < 50 && Menu_Star0_Lv001 >= 0)
        {
            Menu_Star0_001.active = false;
            Menu_Star1_001.active = true;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }

        // This block is placed last so it wins for 0. Negative values fail every earlier test and
        // reach only this block, so every value up to 0 shows Star0.
        if (Menu_Star0_Lv001 < 1)
        {
            Menu_Star0_001.active = true;
            Menu_Star1_001.active = false;
            Menu_Star2_001.active = false;
            Menu_Star3_001.active = false;
        }



        //level 2

        if (PlayerPrefs.GetInt("Lv12Store3") == 1)
        {
            Menu_Cat_002.active = true;
            Menu_CatNo_002.active = false;
            Menu_Start_002.active = true;
            Menu_StartNo_002.active = false;
        }

        if (PlayerPrefs.GetInt("Lv12Store3") != 1)
        {
            Menu_Cat_002.active = false;
            Menu_CatNo_002.active = true;
            Menu_Start_002.active = false;
            Menu_StartNo_002.active = true;
        }

        // The bands match the first slot. A stored 50 shows Star2 and a stored 49 shows Star1.
        Menu_Star0_Lv002 = PlayerPrefs.GetInt("Lv12Store0");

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
        if (PlayerPrefs.GetInt("Lv13Store3") == 1)
        {
            // The third slot uses the same open or locked rule, keyed by Lv13Store3.
            Menu_Cat_003.active = true;
            Menu_CatNo_003.active = false;
            Menu_Start_003.active = true;
            Menu_StartNo_003.active = false;
        }

        if (PlayerPrefs.GetInt("Lv13Store3") != 1)
        {
            Menu_Cat_003.active = false;
            Menu_CatNo_003.active = true;
            Menu_Start_003.active = false;
            Menu_StartNo_003.active = true;
        }

        Menu_Star0_Lv003 = PlayerPrefs.GetInt("Lv13Store0");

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
        if (PlayerPrefs.GetInt("Lv14Store3") == 1)
        {
            Menu_Cat_004.active = true;
            Menu_CatNo_004.active = false;
            Menu_Start_004.active = true;
            Menu_StartNo_004.active = false;
        }

        if (PlayerPrefs.GetInt("Lv14Store3") != 1)
        {
            Menu_Cat_004.active = false;
            Menu_CatNo_004.active = true;
            Menu_Start_004.active = false;
            Menu_StartNo_004.active = true;
        }

        // A missing Lv14Store0 key reads as 0, so this slot then shows Star0.
        Menu_Star0_Lv004 = PlayerPrefs.GetInt("Lv14Store0");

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

        if (PlayerPrefs.GetInt("Lv15Store3") == 1)
        {
            // The fifth slot's open test reads Lv15Store3.
            Menu_Cat_005.active = true;
            Menu_CatNo_005.active = false;
            Menu_Start_005.active = true;
            Menu_StartNo_005.active = false;
        }

        if (PlayerPrefs.GetInt("Lv15Store3") != 1)
        {
            Menu_Cat_005.active = false;
            Menu_CatNo_005.active = true;
            Menu_Start_005.active = false;
            Menu_StartNo_005.active = true;
        }

        Menu_Star0_Lv005 = PlayerPrefs.GetInt("Lv15Store0");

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

        // This is the last check in the pass, so for 0 it again replaces the Star1 choice made
        // just above.
        if (Menu_Star0_Lv005 < 1)
        {
            Menu_Star0_005.active = true;
            Menu_Star1_005.active = false;
            Menu_Star2_005.active = false;
            Menu_Star3_005.active = false;
        }
    }

    /// <summary>
    /// GetMouseButtonDown is true only in the frame the left button goes down, so holding the
    /// button does not repeat the action.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // This needs a camera tagged MainCamera. The ray runs from it through the cursor
            // position in screen pixels.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Any collider counts as a hit, so the sound can play even when gogame then matches
            // nothing.
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
            {
                if (!Exit_Pic.active)
                {
                    // A Sound value of 0, which is also the value when nothing is saved, enables
                    // the click sound.
                    if (PlayerPrefs.GetInt("Sound") == 0) Instantiate(Sound_Button, transform.position, transform.rotation);
                    // Each click starts a new coroutine. gogame reads hit before its first yield,
                    // so a later click cannot change the object this run acts on.
                    StartCoroutine(gogame());
                }


            }
        }
    }

    /// <summary>
    /// This picks at most one destination per click, because the clicked object can equal only one
    /// of the differently named lookups.
    /// </summary>
    public virtual System.Collections.IEnumerator gogame()
    {

        matchOne = hit.transform.gameObject;

        // GameObject.Find returns only active objects. While OnGUI keeps Menu_Start_001 inactive
        // for a locked slot, this branch cannot match and scene 011 is not loaded.
        if (matchOne == GameObject.Find("Menu_Start_001"))
        {
            // timeScale carries over into the loaded scene, so it is reset to normal speed here,
            // before the delay, which runs on scaled time.
            Time.timeScale = 1;
            // The half-second delay gives the click sound time to play before the scene changes.
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("011");
        }

        // The second slot follows the same reset and delay, then loads 012.
        if (matchOne == GameObject.Find("Menu_Start_002"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("012");
        }

        if (matchOne == GameObject.Find("Menu_Start_003"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("013");
        }

        if (matchOne == GameObject.Find("Menu_Start_004"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("014");
        }

        if (matchOne == GameObject.Find("Menu_Start_005"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("015");
        }

        // Menu_UP loads 0002 and Menu_Next loads 0004, which places this page between those two
        // scenes.
        if (matchOne == GameObject.Find("Menu_UP"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("0002");
        }

        // If no name matches, the coroutine ends without waiting or loading anything.
        if (matchOne == GameObject.Find("Menu_Next"))
        {
            Time.timeScale = 1;
            yield return new WaitForSeconds(0.5f);
            Application.LoadLevel("0004");
        }

    }
}
