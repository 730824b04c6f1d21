/*
 * Picks which menu page to load from saved progress. The chain checks the keys from highest to
 * lowest: Lv26 loads "0006", Lv21 loads "0005", Lv16 loads "0004", Lv11 loads "0003", and Lv06
 * loads "0002". Otherwise it loads "0001". For example, with Lv16Store3 = 1 and Lv21Store3 unset,
 * LoadPage0004OrBelow loads "0004".
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class 主選單關卡判斷 : MonoBehaviour
{
	public virtual void Update()
   {
   // A new coroutine is started on every frame, and each one waits its own 3 seconds.
   StartCoroutine(LoadFurthestPage());
  	}
	public virtual IEnumerator LoadFurthestPage()
	{
	// WaitForSeconds uses scaled time, so this wait does not end while timeScale is 0.
	yield return new WaitForSeconds(3);
   if(PlayerPrefs.GetInt("Lv26Store3") == 1)
   { 
	   Application.LoadLevel("0006"); 
   }
   // The test is the exact negation of the one above, so only one branch runs and lower pages are
   // checked only when this key is not 1.
   if(PlayerPrefs.GetInt("Lv26Store3") != 1)
   { 
	   LoadPage0005OrBelow();
   }
	}
	public virtual void LoadPage0005OrBelow()
	{
   if(PlayerPrefs.GetInt("Lv21Store3") == 1)
   { 
	   Application.LoadLevel("0005"); 
   }
   if(PlayerPrefs.GetInt("Lv21Store3") != 1)
   { 
	   LoadPage0004OrBelow();
   }
   }
   public virtual void LoadPage0004OrBelow()
   {
   if(PlayerPrefs.GetInt("Lv16Store3") == 1)
   { 
	   Application.LoadLevel("0004"); 
   }
   if(PlayerPrefs.GetInt("Lv16Store3") != 1)
   { 
	   LoadPage0003OrBelow();
   }
    }
    
   public virtual void LoadPage0003OrBelow()
   {
	   if(PlayerPrefs.GetInt("Lv11Store3") == 1)
   { 
	   Application.LoadLevel("0003"); 
   }
       if(PlayerPrefs.GetInt("Lv11Store3") != 1)
   { 
	   LoadPage0002OrBelow();
   }
    }
    
    public virtual void LoadPage0002OrBelow()
   {
       if(PlayerPrefs.GetInt("Lv06Store3") == 1)
   { 
	   Application.LoadLevel("0002"); 
   }
       if(PlayerPrefs.GetInt("Lv06Store3") != 1)
   { 
	   Application.LoadLevel("0001");
   }
       
    }
}
