/*
 * Runs one memory-match board. Start places numberOfTiles tile prefabs at fixed grid positions.
 * Update raycasts each click to a tile, which becomes the first or second card of a pair. A match
 * scores 100 and removes both tiles after a second; a miss hides them again. OnGUI draws the score
 * and a countdown from startTime, and input locks when time runs out. Clearing the board saves
 * score and rating to PlayerPrefs, and GuiController reads the static counters to show the end
 * screens.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameController : MonoBehaviour
{
	/// <summary>
	/// Tiles still on the board. Start instantiates this many, so it must not exceed the length of
	/// tileObjects or tileLocations (42). Each match subtracts 2, and reaching 0 marks the board
	/// cleared and stops the countdown.
	/// </summary>
	public int numberOfTiles;

	public GameObject[] tileObjects;

	public GameObject matchOne;

	public GameObject matchTwo;

	/// <summary>
	/// Result of the last click's raycast, written by Update and read by revealCardOne or
	/// revealCardTwo in the same call, before any wait.
	/// </summary>
	public RaycastHit hit;

	public string tileName1;

	public UnityScript.Lang.Array tName1;

	public string tileName2;

	public UnityScript.Lang.Array tName2;

	/// <summary>
	/// Cleared while a revealed pair waits its one second, so a third tile can't be clicked, and
	/// cleared for good after time-out.
	/// </summary>
	public bool canClick = true;

	public int scoreInt;

	public string scoreTxt;

	/// <summary>
	/// Seconds of play allowed. It is also the divisor of rating, so it must be nonzero once the
	/// board is cleared.
	/// </summary>
	public int startTime;

	private int roundedSeconds;

	private int txtSeconds;

	private int txtMinutes;

	private bool stopTimer;

	private int guiTime;

	public GUIStyle guiStyle;

	private bool boardCleared;

	public string text;

	public float Camera_x;

	public float Camera_y;

	public float Camera_z;

	public float Pic_x;

	public float Pic_y;

	public float Pic_z;

	private int rating;

	private int finalScore;

	[NonSerialized]
	public static int clearedFrames;

	[NonSerialized]
	public static int timeUpFrames;

	public GUISkin ST;

	/// <summary>
	/// PlayerPrefs keys: Store0 holds the best rating, Store1 the latest final score, Store2 the
	/// latest rating, and Store3 is set to 1 on clear.
	/// </summary>
	public string Lv00Store0 = string.Empty;

	public string Lv00Store1 = string.Empty;

	public string Lv00Store2 = string.Empty;

	public string Lv00Store3 = string.Empty;

	public GameObject Sound_Flop;

	public GameObject Sound_FlopSuccess;

	public GameObject Sound_Failure;

	public GameObject Sound_Clearance;

	public GameObject Exit_Pic;

	private float m_fScreenWidth;

	private float m_fScreenHeight;

	public float m_fScaleWidth;

	public float m_fScaleHeight;

	public UnityScript.Lang.Array tileLocations;

	public GameController()
	{
		m_fScreenWidth = 800f;
		m_fScreenHeight = 1280f;
		// Forty-two positions on a six-column, seven-row grid spaced 1.2 apart. The first six form
		// the central two-by-three block, so small boards use the middle.
		tileLocations = new UnityScript.Lang.Array(new object[]
		{
			new Vector3(-0.6f, 0.2f, 0f),
			new Vector3(0.6f, 0.2f, 0f),
			new Vector3(-0.6f, -1f, 0f),
			new Vector3(0.6f, -1f, 0f),
			new Vector3(-0.6f, -2.2f, 0f),
			new Vector3(0.6f, -2.2f, 0f),
			new Vector3(-0.6f, 1.4f, 0f),
			new Vector3(0.6f, 1.4f, 0f),
			new Vector3(1.8f, 1.4f, 0f),
			new Vector3(1.8f, 0.2f, 0f),
			new Vector3(1.8f, -1f, 0f),
			new Vector3(1.8f, -2.2f, 0f),
			new Vector3(-1.8f, 1.4f, 0f),
			new Vector3(-1.8f, 0.2f, 0f),
			new Vector3(-1.8f, -1f, 0f),
			new Vector3(-1.8f, -2.2f, 0f),
			new Vector3(-1.8f, -3.4f, 0f),
			new Vector3(-0.6f, -3.4f, 0f),
			new Vector3(0.6f, -3.4f, 0f),
			new Vector3(1.8f, -3.4f, 0f),
			new Vector3(-1.8f, 2.6f, 0f),
			new Vector3(-0.6f, 2.6f, 0f),
			new Vector3(0.6f, 2.6f, 0f),
			new Vector3(1.8f, 2.6f, 0f),
			new Vector3(3f, 2.6f, 0f),
			new Vector3(3f, 1.4f, 0f),
			new Vector3(3f, 0.2f, 0f),
			new Vector3(3f, -1f, 0f),
			new Vector3(3f, -2.2f, 0f),
			new Vector3(3f, -3.4f, 0f),
			new Vector3(-3f, 2.6f, 0f),
			new Vector3(-3f, 1.4f, 0f),
			new Vector3(-3f, 0.2f, 0f),
			new Vector3(-3f, -1f, 0f),
			new Vector3(-3f, -2.2f, 0f),
			new Vector3(-3f, -3.4f, 0f),
			new Vector3(-3f, -4.6f, 0f),
			new Vector3(-1.8f, -4.6f, 0f),
			new Vector3(-0.6f, -4.6f, 0f),
			new Vector3(0.6f, -4.6f, 0f),
			new Vector3(1.8f, -4.6f, 0f),
			new Vector3(3f, -4.6f, 0f)
		});
	}

	public virtual void Awake()
	{
		// Ratios to the 800x1280 reference; for example, a 400x640 screen gives 0.5 for both.
		m_fScaleWidth = UnityBuiltins.parseFloat(Screen.width) / m_fScreenWidth;
		m_fScaleHeight = UnityBuiltins.parseFloat(Screen.height) / m_fScreenHeight;
	}

	public virtual void Start()
	{
		// Statics outlive scene loads, so both counters are zeroed here; otherwise GuiController
		// would show the previous level's end screen at once.
		clearedFrames = 0;
		timeUpFrames = 0;
		Camera.main.transform.position = new Vector3(Camera_x, Camera_y, Camera_z);
		GameObject.Find("Pic").transform.position = new Vector3(Pic_x, Pic_y, Pic_z);
		for (int i = 0; i < numberOfTiles; i++)
		{
			UnityEngine.Object.Instantiate(tileObjects[i], (Vector3)tileLocations[i], Quaternion.Euler(90f, -180f, 0f));
		}
	}

	public virtual void Update()
	{
		if (canClick && !Exit_Pic.active && Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					UnityEngine.Object.Instantiate(Sound_Flop, transform.position, transform.rotation);
				}
				// Unity's object test is false for null or destroyed objects, so once a pair
				// resets, the next click becomes a first card.
				if (!matchOne)
				{
					revealCardOne();
				}
				else
				{
					StartCoroutine_Auto(revealCardTwo());
				}
			}
		}
		// Runs every frame once the board is cleared, so the saves repeat; clearedFrames counts
		// those frames and limits the clear sound to the first.
		if (boardCleared)
		{
			// Each pair scores 100, so this equals the tiles matched. Example: 6 tiles give 300
			// and 6; with startTime 60 and 30 s left, rating is (6+30)*100/60 = 60 and finalScore
			// is 300 + 300 = 600.
			int pairBonus = scoreInt / 100 * 2;
			// A missing key reads as 0, so the first clear with a non-negative rating stores it as
			// the best.
			int bestRating = PlayerPrefs.GetInt(Lv00Store0);
			rating = ((pairBonus + guiTime) * 100) / startTime;
			finalScore = scoreInt + (guiTime * 10);
			PlayerPrefs.SetInt(Lv00Store1, finalScore);
			PlayerPrefs.SetInt(Lv00Store2, rating);
			PlayerPrefs.SetInt(Lv00Store3, 1);
			if (rating >= bestRating)
			{
				PlayerPrefs.SetInt(Lv00Store0, rating);
			}
			PlayClearanceSound();
			clearedFrames++;
		}
	}

	public virtual void PlayClearanceSound()
	{
		if (PlayerPrefs.GetInt("Sound") == 0 && clearedFrames == 0)
		{
			UnityEngine.Object.Instantiate(Sound_Clearance, transform.position, transform.rotation);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = ST;
		if (GUI.Button(new Rect(0f * m_fScaleWidth, Screen.height - 76.5f * m_fScaleHeight, m_fScreenWidth * m_fScaleWidth, 77f * m_fScaleHeight), string.Empty))
		{
		}
		scoreTxt = scoreInt.ToString();
		GUI.Label(new Rect(15f, Screen.height - 27, 200f, 30f), Boo.Lang.Runtime.RuntimeServices.op_Addition("Score : ", scoreTxt), guiStyle);
		// Stops once time has run out or the board is empty, so guiTime keeps the time left at the
		// clear for the rating.
		if (!stopTimer && 0 != numberOfTiles)
		{
			// timeSinceLevelLoad is scaled, so timeScale 0 halts the countdown. The cast
			// truncates: 60 - 12.7 = 47.3 becomes 47, and 125 later shows as 2:05.
			guiTime = (int)(startTime - Time.timeSinceLevelLoad);
		}
		roundedSeconds = Mathf.CeilToInt(guiTime);
		txtSeconds = roundedSeconds % 60;
		txtMinutes = roundedSeconds / 60;
		text = string.Format("{0}:{1:00}", txtMinutes, txtSeconds);
		GUI.Label(new Rect(Screen.width - 145, Screen.height - 27, 100f, 30f), Boo.Lang.Runtime.RuntimeServices.op_Addition("Time : ", text), guiStyle);
		// Repeats each GUI call after time-out; timeUpFrames keeps the failure sound to the first
		// call and shows the failure screen.
		if (guiTime <= 0)
		{
			stopTimer = true;
			canClick = false;
			PlayFailureSound();
			timeUpFrames++;
		}
	}

	public virtual void PlayFailureSound()
	{
		if (PlayerPrefs.GetInt("Sound") == 0 && timeUpFrames == 0)
		{
			UnityEngine.Object.Instantiate(Sound_Failure, transform.position, transform.rotation);
		}
	}

	public virtual void revealCardOne()
	{
		matchOne = hit.transform.gameObject;
		tileName1 = matchOne.transform.name;
		if (matchOne != null)
		{
			tName1 = (UnityScript.Lang.Array)tileName1.Split(new char[] { '_' });
			matchOne.transform.animation.Play("tileReveal");
		}
	}

	/// <summary>
	/// A second click on a tile with the same full name as the first, such as clicking it again,
	/// does nothing and leaves it selected.
	/// </summary>
	public virtual IEnumerator revealCardTwo()
	{
		matchTwo = hit.transform.gameObject;
		tileName2 = matchTwo.transform.name;
		if (tileName1 != tileName2)
		{
			if (matchTwo != null)
			{
				tName2 = (UnityScript.Lang.Array)tileName2.Split(new char[] { '_' });
				matchTwo.transform.animation.Play("tileReveal");
			}
			// Pairs match on the name part before the first underscore, so A_1 and A_2 match.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(tName1[0], tName2[0]))
			{
				if (PlayerPrefs.GetInt("Sound") == 0)
				{
					UnityEngine.Object.Instantiate(Sound_FlopSuccess, transform.position, transform.rotation);
				}
				scoreInt += 100;
				canClick = false;
				yield return new WaitForSeconds(1f);
				UnityEngine.Object.Destroy(matchOne);
				UnityEngine.Object.Destroy(matchTwo);
				canClick = true;
				numberOfTiles -= 2;
				if (numberOfTiles == 0)
				{
					boardCleared = true;
				}
			}
			else
			{
				canClick = false;
				yield return new WaitForSeconds(1f);
				matchOne.transform.animation.Play("tileHide");
				matchTwo.transform.animation.Play("tileHide");
				canClick = true;
			}
			// Runs after either wait, so the next click starts a new pair.
			matchOne = null;
			matchTwo = null;
		}
	}

	public virtual void Main()
	{
	}
}
