/*
 * Plays level 001 through scripted commands and checks what a player would see: tile clips, the
 * score and time labels, which result and panel objects are active, the saved preferences and the
 * scene loaded next. Each test starts a scene, sometimes with seeded preferences, and sends
 * commands in the example host's click, tap, key and wait syntax. It then reads Host, Time and
 * PlayerPrefs directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	/// <summary>
	/// Clicks are pixels from the top left of the 800 by 1280 screen, the frame GUI.Button's rects
	/// use. Host.Click(400, 562) stores a mouse y of 1280 - 562 = 718, and GUI.Button tests 1280 -
	/// 718 = 562 against each rect.
	/// </summary>
	private const string Next = "click 400 786", GameOn = "click 400 562", XX = "click 496 487", Menu = "click 400 791";

	/// <summary>
	/// Each spot holds an on and an off button. Only active objects get OnGUI, so one click toggles
	/// whichever of the pair is shown.
	/// </summary>
	private const string MusicButton = "click 400 638", SoundButton = "click 400 715";

	/// <summary>
	/// Tile names are the Scenes templates with "(Clone)" added by Instantiate. A matched pair
	/// takes a full second to clear, as PlayALevel shows, hence the waits between pairs.
	/// </summary>
	private static void ClearBoard() => Do("tap a_1(Clone)", "tap a_2(Clone)", "wait 1", "tap b_1(Clone)", "tap b_2(Clone)", "wait 1", "tap c_1(Clone)", "tap c_2(Clone)", "wait 1.1");

	[Fact]
	public void PlayALevel()
	{
		Start("001");
		Assert.Equal(new Vector3(-0.6f, 0.2f, 0f), GameObject.Find("a_1(Clone)").transform.position);
		Assert.Equal(new Vector3(0.6f, -2.2f, 0f), GameObject.Find("c_2(Clone)").transform.position);
		Assert.Equal(new[] { "Score : 0", "Time : 1:00" }, Host.Labels);
		Do("tap a_1(Clone)");
		// The Animation stub records the last clip played, so a tapped tile reads tileReveal.
		Assert.Equal("tileReveal", Clip("a_1(Clone)"));
		Do("tap a_2(Clone)");
		Assert.Equal("Score : 100", Host.Labels[0]);
		// A matched pair is still there at 0.9 s and gone at a full second, leaving four of the
		// six tile clones.
		Do("wait 0.9");
		Assert.True(Shown("a_2(Clone)"));
		Do("wait 0.1");
		Assert.False(Shown("a_1(Clone)") || Shown("a_2(Clone)"));
		Assert.Equal(4, Host.Objects.Count(o => o.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void ClearALevel()
	{
		Start("001");
		ClearBoard();
		// Scenes wires level 1's Store0 to Store2 keys to Lv01Store0 to Lv01Store2, and Store3 to
		// the next level's key. These are the best rating, the score, this round's rating and
		// level 2's unlock.
		Assert.Equal((103, 860, 103, 1), (Pref("Lv01Store0"), Pref("Lv01Store1"), Pref("Lv01Store2"), Pref("Lv02Store3")));
		Assert.Contains("860", Host.Labels);
		Assert.True(Shown("Clearance") && Shown("Level") && Shown("Star003"));
		Assert.False(Shown("Star002") || Shown("Star001") || Shown("Over_Level"));
		Do("wait 0.5");
		Assert.Equal(1, Count("Sound_Clearance(Clone)"));
		// Next loads page 0001 only after two seconds. Application.LoadLevel takes effect at the
		// end of the frame.
		Do(Next, "wait 1.9");
		Assert.Equal("001", Host.Scene);
		Do("wait 0.1");
		Assert.Equal("0001", Host.Scene);
	}

	/// <summary>
	/// The rows sit a second either side of the star bands. Waiting 17.5 s before clearing gives
	/// rating 75 and Star003, while 18.5 s gives 73 and Star002. Likewise 32.5 s against 33.5 s
	/// crosses 50, where Star002 gives way to Star001.
	/// </summary>
	[Theory]
	[InlineData(17.5, 75, 690, "Star003")]
	[InlineData(18.5, 73, 680, "Star002")]
	[InlineData(32.5, 50, 540, "Star002")]
	[InlineData(33.5, 48, 530, "Star001")]
	public void RatingAndFinalScoreGiveTheStar(double delay, int rating, int score, string star)
	{
		Start("001");
		Do("wait " + delay);
		ClearBoard();
		Assert.Equal((rating, score), (Pref("Lv01Store2"), Pref("Lv01Store1")));
		Assert.Equal(new[] { star }, Host.Objects.Select(o => o.name).Where(name => name.StartsWith("Star")));
	}

	[Fact]
	public void BestRatingIsKeptWhenHigher()
	{
		// A stored best rating above this round's 103 is left as it is.
		Start("001", ("Lv01Store0", 104));
		ClearBoard();
		Assert.Equal((104, 103), (Pref("Lv01Store0"), Pref("Lv01Store2")));
	}

	[Fact]
	public void RunOutOfTime()
	{
		Start("001");
		// The clock reads 0:01 at 58.9 s, then 0:00 with the failure screen, and stays at 0:00
		// afterwards.
		Do("wait 58.9");
		Assert.Equal("Time : 0:01", Host.Labels[1]);
		Assert.False(Shown("Over_Level"));
		Do("wait 0.5");
		Assert.Equal("Time : 0:00", Host.Labels[1]);
		Assert.True(Shown("Over_Level") && Shown("Over_Pic"));
		Assert.Equal(1, Count("Sound_Failure(Clone)"));
		Do("wait 5");
		Assert.Equal("Time : 0:00", Host.Labels[1]);
		Do(Next, "wait 2");
		Assert.Equal("0001", Host.Scene);
	}

	[Fact]
	public void MismatchedPairHidesAgain()
	{
		Start("001");
		// A mismatched pair turns back with tileHide after a second, scores nothing, and leaves
		// later pairs free to score.
		Do("tap a_1(Clone)", "tap b_1(Clone)");
		Assert.Equal(("tileReveal", "tileReveal"), (Clip("a_1(Clone)"), Clip("b_1(Clone)")));
		Do("wait 1");
		Assert.Equal(("tileHide", "tileHide"), (Clip("a_1(Clone)"), Clip("b_1(Clone)")));
		Assert.Equal("Score : 0", Host.Labels[0]);
		Do("tap c_1(Clone)", "tap c_2(Clone)");
		Assert.Equal("Score : 100", Host.Labels[0]);
	}

	[Fact]
	public void SameTileTappedTwiceStaysTheFirstOfAPair()
	{
		Start("001");
		// Tapping the same tile twice is not a pair: the tile stays revealed and still matches
		// a_2.
		Do("tap a_1(Clone)", "tap a_1(Clone)", "wait 1.5");
		Assert.Equal("tileReveal", Clip("a_1(Clone)"));
		Do("tap a_2(Clone)");
		Assert.Equal("Score : 100", Host.Labels[0]);
	}

	/// <summary>
	/// A null clip means Animation.Play was never called on c_1, since played starts unset.
	/// </summary>
	[Theory]
	[InlineData("tap a_1(Clone)", "tap b_1(Clone)")]
	[InlineData("key Escape")]
	[InlineData("wait 60")]
	public void TapsAreIgnoredWhileAPairResolvesPausedOrTimedOut(params string[] before)
	{
		Start("001");
		Do(before);
		Do("tap c_1(Clone)");
		Assert.Null(Clip("c_1(Clone)"));
	}

	[Fact]
	public void PauseALevel()
	{
		// Music 1 is what the music switch stores when turning music off, so the pause panel shows
		// MusicOff_Button. Escape also sets the time scale to 0.
		Start("001", ("Music", 1));
		Do("key Escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("Exit_Pic") && Shown("GameOn_Button") && Shown("Menu_Button") && Shown("XX_Button") && Shown("MusicOff_Button") && Shown("SoundOn_Button"));
		Assert.False(Shown("MusicOn_Button") || Shown("SoundOff_Button"));
		Do(GameOn);
		Assert.Equal((false, 1f), (Shown("Exit_Pic"), Time.timeScale));
		Do("key Escape", XX);
		Assert.Equal((false, 1f), (Shown("Exit_Pic"), Time.timeScale));
		Do("key Escape", Menu, "wait 1");
		Assert.Equal("0001", Host.Scene);
	}

	[Fact]
	public void ClockIsFrozenWhilePaused()
	{
		// Host.Frame advances its clock by Step times Time.timeScale, 0.02 × 0 = 0 while paused.
		// Scaled time and the time label therefore stand still until GameOn.
		Start("001");
		Do("wait 5", "key Escape");
		var time = Host.Labels[1];
		Do("wait 10");
		Assert.Equal(time, Host.Labels[1]);
		Do(GameOn, "wait 1");
		Assert.NotEqual(time, Host.Labels[1]);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void EscapeDoesNotPauseTheClearOrFailureScreen(bool cleared)
	{
		Start("001");
		if (cleared)
		{
			ClearBoard();
		}
		else
		{
			Do("wait 60");
		}
		// After a clear or a failure, Escape neither shows the panel nor stops time.
		Do("key Escape");
		Assert.Equal((false, 1f), (Shown("Exit_Pic"), Time.timeScale));
	}

	[Theory]
	[InlineData("001")]
	[InlineData("0001")]
	public void SwitchMusic(string scene)
	{
		Start(scene);
		// Turning music off stores Music 1 and hides Sound_Game; the second click at the same spot
		// undoes both, in a level and on page 0001 alike.
		Do("key Escape", MusicButton, "wait 0.1");
		Assert.Equal(1, Pref("Music"));
		Assert.Equal((true, false, false), (Shown("MusicOff_Button"), Shown("MusicOn_Button"), Shown("Sound_Game")));
		Do(MusicButton, "wait 0.1");
		Assert.Equal(0, Pref("Music"));
		Assert.Equal((false, true, true), (Shown("MusicOff_Button"), Shown("MusicOn_Button"), Shown("Sound_Game")));
	}

	[Fact]
	public void SwitchSoundEffects()
	{
		Start("001");
		// With Sound 1, a match and Escape leave no sound clones besides Sound_Game. Turning sound
		// back on plays one Sound_Button clone.
		Do("key Escape", SoundButton);
		Assert.Equal((1, true, false), (Pref("Sound"), Shown("SoundOff_Button"), Shown("SoundOn_Button")));
		Do(GameOn, "wait 1", "tap a_1(Clone)", "tap a_2(Clone)", "key Escape");
		Assert.Equal("Score : 100", Host.Labels[0]);
		Assert.DoesNotContain(Host.Objects, o => o.name.StartsWith("Sound_") && o.name != "Sound_Game");
		Do(SoundButton);
		Assert.Equal((0, 1), (Pref("Sound"), Count("Sound_Button(Clone)")));
	}
}
