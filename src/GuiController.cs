/*
 * Draws the end and pause overlays by polling GameController's static counters on every GUI pass.
 * A time-out shows the game-over objects. A board clear shows the saved final score and one of
 * three star objects chosen from the rating. Both screens offer a button that loads scene "0001"
 * after two seconds. Escape during play sets timeScale to 0 and shows the pause objects, with the
 * music and sound toggles set to match their PlayerPrefs values.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GuiController : MonoBehaviour
{
	private int finalScore;

	private int rating;

	public GUISkin Next;

	public GUIStyle guiStyle;

	public GameObject Over_Level;

	public GameObject Over_Pic;

	public GameObject Clearance;

	public GameObject Level;

	public GameObject Star001;

	public GameObject Star002;

	public GameObject Star003;

	public GameObject Exit;

	public GameObject GameOn_Button;

	public GameObject Menu_Button;

	public GameObject MusicOff_Button;

	public GameObject MusicOn_Button;

	public GameObject SoundOff_Button;

	public GameObject SoundOn_Button;

	public GameObject XX_Button;

	public GameObject Exit_Pic;

	/// <summary>
	/// Must hold the same keys as GameController's Lv00Store1 and Lv00Store2, so the clear screen
	/// reads what was just saved.
	/// </summary>
	public string Lv00Store1 = string.Empty;

	public string Lv00Store2 = string.Empty;

	public GameObject Sound_Button;

	public virtual void OnGUI()
	{
		// Checked on every pass, so the button and overlays stay up for as long as the counter is
		// positive.
		if (GameController.timeUpFrames >= 1)
		{
			GUI.skin = Next;
			if (GUI.Button(new Rect(Screen.width / 2 - 97, Screen.height / 2 + 105, 194f, 82f), string.Empty))
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					UnityEngine.Object.Instantiate(Sound_Button, transform.position, transform.rotation);
				}
				StartCoroutine_Auto(GameMenu());
			}
			Over_Level.active = true;
			Over_Pic.active = true;
		}
		if (GameController.clearedFrames >= 1)
		{
			finalScore = PlayerPrefs.GetInt(Lv00Store1);
			rating = PlayerPrefs.GetInt(Lv00Store2);
			GUI.Label(new Rect(Screen.width / 2 - 22, Screen.height / 2 + 48, 1000f, 50f), finalScore.ToString(), guiStyle);
			GUI.skin = Next;
			if (GUI.Button(new Rect(Screen.width / 2 - 97, Screen.height / 2 + 105, 194f, 82f), string.Empty))
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					UnityEngine.Object.Instantiate(Sound_Button, transform.position, transform.rotation);
				}
				StartCoroutine_Auto(GameMenu());
			}
			Clearance.active = true;
			Level.active = true;
			// Thresholds 75 and 50: a rating of 75 gives Star003, 60 gives Star002, and 49 gives
			// Star001.
			if (rating >= 75)
			{
				Star003.active = true;
			}
			if (rating < 75 && rating >= 50)
			{
				Star002.active = true;
			}
			if (rating < 50)
			{
				Star001.active = true;
			}
		}
		// Escape pauses only during play; timeScale 0 stops the game clock, and the level menu
		// restores it to 1 before its scaled wait.
		if (GameController.timeUpFrames <= 0 && GameController.clearedFrames <= 0 && Input.GetKey(KeyCode.Escape) && !Exit_Pic.active)
		{
			if (PlayerPrefs.GetInt("Sound") == 0)
			{
				UnityEngine.Object.Instantiate(Sound_Button, transform.position, transform.rotation);
			}
			Time.timeScale = 0f;
			Exit.active = true;
			GameOn_Button.active = true;
			Menu_Button.active = true;
			// A value of 0 shows MusicOn and 1 shows MusicOff; any other value leaves both as they
			// were. The Sound checks below follow the same rule.
			if (PlayerPrefs.GetInt("Music") == 0)
			{
				MusicOn_Button.active = true;
				MusicOff_Button.active = false;
			}
			if (PlayerPrefs.GetInt("Music") == 1)
			{
				MusicOn_Button.active = false;
				MusicOff_Button.active = true;
			}
			if (PlayerPrefs.GetInt("Sound") == 0)
			{
				SoundOn_Button.active = true;
				SoundOff_Button.active = false;
			}
			if (PlayerPrefs.GetInt("Sound") == 1)
			{
				SoundOn_Button.active = false;
				SoundOff_Button.active = true;
			}
			XX_Button.active = true;
			Exit_Pic.active = true;
		}
	}

	/// <summary>
	/// Waits two scaled seconds, then loads scene "0001". Each press of the button starts its own
	/// coroutine.
	/// </summary>
	public virtual IEnumerator GameMenu()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("0001");
	}

	public virtual void Main()
	{
	}
}
