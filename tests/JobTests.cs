/*
 * Drives the game's scripts through the example's Load and Command, the same path typed commands
 * take, and checks panels, labels, sliders, settings and time after each step. A wait of S seconds
 * runs S×64 frames, rounded, because a frame is 1/64 s, so 60 s is 3840 frames. A command whose
 * step asks for a scene load runs no Update in that frame, so a stage's countdown starts with the
 * first command after the click.
 */
using UnityEngine;
using Xunit;

// The scripts keep static state, so tests run one at a time, each from a fresh level select.
[assembly: CollectionBehavior(DisableTestParallelization=true)]

public class JobTests
{
	/// <summary>
	/// Statics outlive each test, and Load clears only the scene. The settings, time scale, stage
	/// number and both countdowns are therefore reset here, and then the level select is built. The
	/// ad object survives Load, so its count grows across tests and each test reads it first.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.values.Clear();
		Time.timeScale=1;
		BusStop.num=0;
		GamePlayPanal.Ttime=GamePlayPanal.Mtime;
		GamePlayPanal.barTime=0;
		GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
		GamePlayPanal2.barTime=0;
		Example.Load(Example.LevelSelect);
	}

	/// <summary>
	/// Stops at the first command that asks for the main menu and returns false then, skipping the
	/// remaining lines.
	/// </summary>
	static bool Run(params string[] lines)
	{
		foreach(string line in lines)
			if(!Example.Command(line))
				return false;
		return true;
	}

	static bool Shown(string name) { return Example.scene[name].activeSelf; }

	[Fact]
	public void ChoosingAStageLoadsItsPlaySceneWithAFreshCountdown()
	{
		// A frozen time scale and a spent countdown set beforehand show that choosing a stage
		// restores both.
		Time.timeScale=0;
		GamePlayPanal.Ttime=3;
		Run("click levelBtn3");
		Assert.Equal(3, BusStop.num);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(60, GamePlayPanal.Ttime);
		Assert.Equal(1, PlayerPrefs.GetInt("changeposition"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCleared3"));
		Assert.Equal(6, Example.level);
		Assert.True(Example.scene.ContainsKey("GamePlayPanal"));

		// A stage lost by timeout leaves no spent time for the next one chosen.
		Run("wait 60");
		Example.Load(Example.LevelSelect);
		// wait 1 is 64 frames, one whole second off the full count of 60.
		Run("click levelBtn5", "wait 1");
		Assert.False(Shown("LosePanal"));
		Assert.Equal("59", Example.Label("TimeLable").text);

		Example.Load(Example.LevelSelect);
		GamePlayPanal2.Ttime=3;
		Run("click levelBtn12");
		Assert.Equal(12, BusStop.num);
		Assert.Equal(80, GamePlayPanal2.Ttime);
		Assert.Equal(1, PlayerPrefs.GetInt("changeposition2"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCleared12"));
		Assert.True(Example.scene.ContainsKey("GamePlayPanal2"));

		Run("wait 80");
		Example.Load(Example.LevelSelect);
		Run("click levelBtn9", "wait 1");
		Assert.False(Shown("LosePanal"));
		Assert.Equal("79", Example.Label("TimeLable").text);
	}

	[Fact]
	public void NextAndBackShowTheTargetPage()
	{
		// Each page shown gives its digit and a hidden one gives 0, so "230" means pages 2 and 3
		// are both shown.
		string Pages() { return ""+(Shown("LSPanal2") ? 2 : 0)+(Shown("LSPanal3") ? 3 : 0)+(Shown("LSPanal4") ? 4 : 0); }
		Assert.Equal("000", Pages());
		Run("click NextBtn1");
		Assert.Equal("200", Pages());
		Run("click NextBtn2");
		Assert.Equal("030", Pages());
		Run("click NextBtn3");
		Assert.Equal("004", Pages());
		Run("click BackBtn4");
		Assert.Equal("230", Pages());
		Run("click BackBtn3");
		Assert.Equal("200", Pages());
		Run("click BackBtn2");
		Assert.Equal("000", Pages());
	}

	[Fact]
	public void MainMenuFromTheLevelSelectLoadsSceneZeroAndAsksForAnAd()
	{
		int asked=Example.ad.asked;
		// Command ends the example once scene 0 is asked for, so Run returns false.
		Assert.False(Run("click MainMenu4"));
		Assert.Equal(0, Application.levelAsked);
		Assert.Equal(asked+1, Example.ad.asked);

		Example.Load(Example.LevelSelect);
		Run("click levelBtn1", "arrive");
		// Time is frozen first to show that leaving for the menu unfreezes it.
		Time.timeScale=0;
		Assert.False(Run("click MainMenuButton"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Application.levelAsked);
		Assert.Equal(asked+2, Example.ad.asked);
	}

	[Fact]
	public void VolumeFollowsTheSoundSettingsOnEachScreen()
	{
		// With SoundOn set and music at 5, each screen is expected to set its own volume; SoundOff
		// set later is expected to silence it even with SoundOn still 1.
		PlayerPrefs.SetInt("SoundOn", 1);
		PlayerPrefs.SetFloat("music", 5);
		Example.Load(Example.LevelSelect);
		Assert.Equal(5, AudioListener.volume);
		Run("click levelBtn1");
		Assert.Equal(0.5f, AudioListener.volume);
		Example.Load(Example.LevelSelect);
		Run("click levelBtn9");
		Assert.Equal(2.5f, AudioListener.volume);

		PlayerPrefs.SetInt("SoundOff", 1);
		Example.Load(Example.LevelSelect);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void HudOfStagesOneToEightCountsDownSixtySecondsThenLoses()
	{
		Run("click levelBtn2", "wait 15");
		Assert.Equal("45", Example.Label("TimeLable").text);
		Assert.Equal(0.75f, Example.Slider("TimeSlider").sliderValue);
		// 44.98 s rounds to 2879 frames, which makes 3839 frames in all, one short of 60 s. The
		// 0.02 s wait after it is that last frame.
		Run("wait 44.98");
		Assert.True(Shown("GamePanal"));
		Assert.Equal(0, PlayerPrefs.GetInt("LosePanalOccur"));

		Run("wait 0.02");
		Assert.False(Shown("GamePanal"));
		Assert.False(Shown("PauseBtn"));
		Assert.True(Shown("LosePanal"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("LosePanalOccur"));
		Run("wait 5");
		Assert.Equal("0", Example.Label("TimeLable").text);
		Assert.Equal(60, GamePlayPanal.barTime);
	}

	[Fact]
	public void HudOfStagesNineToSixteenCountsDownEightySeconds()
	{
		Run("click levelBtn16");
		Example.scene["bus"].rigidbody.velocity=new Vector3(0, 0, 5);
		// 79.98 s rounds to 5119 frames, one short of 5120. No pad is pressed, so the 5 m/s set
		// above stays.
		Run("wait 79.98");
		Assert.Equal("5", Example.Label("SpeedLable").text);
		Assert.Equal("0", Example.Label("TimeLable").text);
		Assert.True(Shown("GamePanal"));
		Run("wait 0.02");
		Assert.True(Shown("LosePanal"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void GearSliderSetsReverseLowDriveHighAndKeepsTheGearBetween()
	{
		string Gear() { return PlayerPrefs.GetInt("Drive")+""+PlayerPrefs.GetInt("Reverse"); }
		// Load puts the slider at 0.5, a middle value that chooses no gear yet.
		Run("click levelBtn4", "wait 0.1");
		Assert.Equal("00", Gear());
		Run("gear 0.2");
		Assert.Equal("01", Gear());
		Run("gear 0.5");
		Assert.Equal("01", Gear());
		Run("gear 0.8");
		Assert.Equal("10", Gear());
	}

	[Fact]
	public void PadsInDriveSpeedTheBusUpAndTheBrakeSlowsIt()
	{
		// With no gear chosen, the racing pad leaves the bus still. The press and release commands
		// each run one frame of their own.
		Run("click levelBtn6", "press RacingPad", "wait 1", "release RacingPad");
		Assert.Equal(" 0", Example.Label("SpeedLable").text);
		Run("gear 1", "press RacingPad", "wait 3", "release RacingPad", "wait 1");
		Assert.Equal(" 30", Example.Label("SpeedLable").text);
		// Each braking frame multiplies the speed by 1 - 2/64. Over 65 frames about an eighth of
		// it is left, which falls inside the range.
		Run("press BrakePad", "wait 1");
		Assert.InRange(float.Parse(Example.Label("SpeedLable").text), 1, 29);
	}

	[Fact]
	public void RacingPadInReverseDrivesTheBusBackwards()
	{
		Run("click levelBtn7", "gear 0", "press RacingPad", "wait 2");
		Assert.True(Example.scene["bus"].rigidbody.velocity.z<0);
		Assert.Equal(" 20", Example.Label("SpeedLable").text);

		// A gear changed while the pad is held: letting it go still stops the bus speeding up.
		Run("release RacingPad", "gear 1", "press RacingPad", "gear 0", "release RacingPad", "wait 1");
		Assert.Equal(" 20", Example.Label("SpeedLable").text);
		// The reverse case: the pad is pressed in Reverse and let go in Drive, and Race(false)
		// also clears notRace.
		Run("press RacingPad", "gear 1", "release RacingPad", "wait 1");
		Assert.Equal(" 20", Example.Label("SpeedLable").text);
	}

	[Fact]
	public void ReachingTheStopStopsTheCountdownAndShowsTheLevelCompletePanel()
	{
		// arrive sets BusHitted before its own frame's Update runs. Only the 5 s waited count,
		// leaving 55.
		Run("click levelBtn2", "wait 5", "arrive", "wait 10");
		Assert.True(BusStop.BusHitted);
		Assert.Equal("55", Example.Label("TimeLable").text);
		Assert.False(Shown("GamePanal"));
		Assert.True(Shown("LevelPanal"));

		Example.Load(Example.LevelSelect);
		Run("click levelBtn11", "wait 5", "arrive", "wait 10");
		Assert.True(BusStop2.BusHitted);
		Assert.Equal("75", Example.Label("TimeLable").text);
		Assert.True(Shown("LevelPanal"));
	}

	[Fact]
	public void NextMissionLoadsTheNextStageWithFullTimeAndRecordsIt()
	{
		Run("click levelBtn3", "wait 30", "arrive");
		// Time is frozen here to show that Next mission unfreezes it.
		Time.timeScale=0;
		Run("click btnNextMission");
		Assert.Equal(4, BusStop.num);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCleared4"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(6, Example.level);
		Assert.True(Shown("GamePanal"));
		Assert.False(Shown("LevelPanal"));
		Run("wait 1");
		Assert.Equal("59", Example.Label("TimeLable").text);
		Assert.False(BusStop.BusHitted);
	}

	[Fact]
	public void NextMissionRecordsStagesTwoToEightThenNineToSixteenThenNothing()
	{
		Run("click levelBtn7", "arrive", "click btnNextMission");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCleared8"));
		Assert.Equal(1, PlayerPrefs.GetInt("changeposition2"));
		Run("arrive", "click btnNextMission");
		Assert.Equal(1, PlayerPrefs.GetInt("LevelCleared9"));
		// Load picks the second set of scripts once BusStop.num passes 8.
		Assert.True(Example.scene.ContainsKey("GamePlayPanal2"));

		// Forcing the last stage shows that Next mission past 16 still advances the number but
		// writes no new setting.
		BusStop.num=16;
		int recorded=PlayerPrefs.values.Count;
		Run("arrive", "click btnNextMission");
		Assert.Equal(17, BusStop.num);
		Assert.Equal(recorded, PlayerPrefs.values.Count);
	}

	[Fact]
	public void PauseHidesTheHudAsksForAnAdAndFreezesTime()
	{
		int asked=Example.ad.asked;
		// The 2 s before the pause take the count to 58. The 5 s after it, at time scale 0, take
		// nothing.
		Run("click levelBtn5", "wait 2", "click PauseBtn", "wait 5");
		Assert.False(Shown("GamePanal"));
		Assert.True(Shown("PausePanal"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(asked+1, Example.ad.asked);
		Assert.Equal("58", Example.Label("TimeLable").text);
	}
}
