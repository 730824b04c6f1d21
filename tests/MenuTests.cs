/*
 * Checks the level menus and the start scene: which Start, StartNo, cat and star objects a page
 * shows from saved preferences, and where its taps and buttons lead. It also covers the exit
 * panel, the jump from 0000 to the furthest page, the reset and unlock clicks, and how long button
 * sounds last. Tests seed preferences through Start and read Host and PlayerPrefs afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void ChooseALevelOnPage0001()
	{
		// Menu, GameOn, then Escape in the frame that Menu's wait ends: page 0001 loads paused.
		Start("001", ("Lv03Store3", 1));
		// Time.timeScale is kept across loads, so the pause from that last Escape carries into
		// page 0001.
		Do("key Escape", "click 400 791", "click 400 562", "wait 0.96", "key Escape", "wait 0.1");
		Assert.Equal(("0001", 0f), (Host.Scene, Time.timeScale));
		// Level 1's slot is built open. Level 2 stays locked because PlayerPrefs.GetInt reads the
		// missing Lv02Store3 as 0, while Lv03Store3 opens level 3.
		Assert.True(Shown("Menu_Start_001") && Shown("Menu_StartNo_002") && Shown("Menu_Start_003") && Shown("Menu_StartNo_010"));
		Assert.False(Shown("Menu_StartNo_001") || Shown("Menu_Start_002") || Shown("Menu_StartNo_003"));
		// Menu_Start_003 sits at world (-1.5, 0). With the camera at the origin, the tap becomes
		// the click (208, 640), and the level loads after half a second.
		Do("tap Menu_Start_003", "wait 0.4");
		Assert.Equal("0001", Host.Scene);
		Do("wait 0.1");
		Assert.Equal("003", Host.Scene);
	}

	[Fact]
	public void LockedLevelDoesNotOpenNorDoesAnyWhileTheExitPanelShows()
	{
		Start("0001");
		// A locked slot's StartNo does nothing, and while the exit panel shows, even an open slot
		// is ignored.
		Do("tap Menu_StartNo_002", "wait 1");
		Assert.Equal("0001", Host.Scene);
		Do("key Escape", "tap Menu_Start_001", "wait 1");
		Assert.Equal("0001", Host.Scene);
	}

	/// <summary>
	/// Each page's first slot is level 1 + 5 × (page − 1), so 0003 holds 11 to 15. UP goes one page
	/// back and Next one forward, with Next on 0006 wrapping to 0001.
	/// </summary>
	[Theory]
	[InlineData("0002", "06", "0001", "0003")]
	[InlineData("0003", "11", "0002", "0004")]
	[InlineData("0004", "16", "0003", "0005")]
	[InlineData("0005", "21", "0004", "0006")]
	[InlineData("0006", "26", "0005", "0001")]
	public void ChooseALevelOnPages0002To0006(string page, string level, string up, string next)
	{
		// Still paused, as a level's pause can leave the clock.
		Time.timeScale = 0f;
		// Store3 1 opens the first slot, and a best rating of 80 in Store0 earns three stars.
		Start(page, ("Lv" + level + "Store3", 1), ("Lv" + level + "Store0", 80));
		Do("wait 0.1");
		Assert.True(Shown("Menu_Cat_001") && Shown("Menu_Start_001") && Shown("Menu_Star3_001"));
		Assert.True(Shown("Menu_CatNo_002") && Shown("Menu_StartNo_002") && Shown("Menu_Star0_002"));
		Assert.False(Shown("Menu_CatNo_001") || Shown("Menu_Star0_001") || Shown("Menu_Start_002"));
		Do("tap Menu_StartNo_002", "wait 1");
		Assert.Equal(page, Host.Scene);
		Do("tap Menu_Start_001", "wait 0.5");
		// Level scenes are named with three digits, so level 06 loads as 006.
		Assert.Equal("0" + level, Host.Scene);
		Start(page);
		Do("tap Menu_UP", "wait 0.5");
		Assert.Equal(up, Host.Scene);
		Start(page);
		Do("tap Menu_Next", "wait 0.5");
		Assert.Equal(next, Host.Scene);
	}

	/// <summary>
	/// Stars follow the best rating in bands: 0 gives none, 1 to 49 one, 50 to 74 two, and 75 and
	/// over three. Scenes starts each slot with Star0 shown.
	/// </summary>
	[Theory]
	[InlineData(0, "Menu_Star0_001")]
	[InlineData(1, "Menu_Star1_001")]
	[InlineData(49, "Menu_Star1_001")]
	[InlineData(50, "Menu_Star2_001")]
	[InlineData(74, "Menu_Star2_001")]
	[InlineData(75, "Menu_Star3_001")]
	public void MenuStarsFollowTheBestRating(int rating, string star)
	{
		Start("0002", ("Lv06Store0", rating));
		Do("wait 0.1");
		Assert.Equal(new[] { star }, new[] { 0, 1, 2, 3 }.Select(stars => "Menu_Star" + stars + "_001").Where(Shown));
	}

	[Fact]
	public void LeaveFromTheMenu()
	{
		// Sound 1 with Music unset shows SoundOff_Button beside MusicOn_Button.
		Start("0003", ("Sound", 1));
		Do("key Escape");
		Assert.True(Shown("Exit_Pic") && Shown("Exit_Button") && Shown("GameOn_Button") && Shown("XX_Button") && Shown("MusicOn_Button") && Shown("SoundOff_Button"));
		Assert.False(Shown("MusicOff_Button") || Shown("SoundOn_Button"));
		Do("click 400 562");
		Assert.False(Shown("Exit_Pic"));
		Do("key Escape", "click 496 487");
		Assert.False(Shown("Exit_Pic"));
		// On a menu page, the spot where a level has Menu holds Exit_Button, and clicking it sets
		// Host.Quit.
		Do("key Escape", "click 400 791");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void ResumeAtTheFurthestPage()
	{
		// Scene 0000 waits about three seconds, then opens the page of the highest unlocked level;
		// level 11 opens page 0003.
		Start("0000", ("Lv11Store3", 1));
		Do("wait 2.9");
		Assert.Equal("0000", Host.Scene);
		Do("wait 0.2");
		Assert.Equal("0003", Host.Scene);
	}

	/// <summary>
	/// Only each page's first level (6, 11, 16, 21, 26) counts: 6 with 2 reaches 0002, but 25 with
	/// 5 stays on 0001.
	/// </summary>
	[Theory]
	[InlineData("0006", new[] { 26, 21, 16, 11, 6 })]
	[InlineData("0005", new[] { 21, 16, 11, 6 })]
	[InlineData("0004", new[] { 16, 11, 6 })]
	[InlineData("0003", new[] { 11, 6 })]
	[InlineData("0002", new[] { 6, 2 })]
	[InlineData("0001", new[] { 5, 25 })]
	public void StartUpJumpsToTheHighestUnlockedPage(string page, int[] levels)
	{
		Start("0000", levels.Select(level => ("Lv" + level.ToString("00") + "Store3", 1)).ToArray());
		Do("wait 3.1");
		Assert.Equal(page, Host.Scene);
	}

	[Fact]
	public void ResetOrUnlockProgress()
	{
		Start("0000", ("Music", 1));
		// The first click stores Store3 1 for levels 1 through 22 and no further. The second
		// deletes every preference, Music included.
		Do("click 321 665");
		Assert.Equal((1, 1, 0), (Pref("Lv01Store3"), Pref("Lv22Store3"), Pref("Lv23Store3")));
		Do("click 400 756");
		Assert.Empty(PlayerPrefs.All);
	}

	[Fact]
	public void SoundObjectsClearThemselves()
	{
		Start("0001");
		// Escape makes a Sound_Button clone. Scenes gives sound templates a DestroyMe with
		// DestroyTime 1, and Instantiate copies that field, so the clone is gone before 1.1 s.
		Do("key Escape", "wait 0.8");
		Assert.Equal(1, Count("Sound_Button(Clone)"));
		Do("wait 0.3");
		Assert.Equal(0, Count("Sound_Button(Clone)"));
	}
}
