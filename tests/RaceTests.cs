/*
 * Drives the Theme_1 race scene and checks setup, timing, damage, triggers and the pause, fail and
 * complete pages. Start takes the mode and level; the scene then spawns that level, the chosen
 * vehicle as Bus1(Clone), and in multiplayer an AI rival held behind a countdown. Waits advance
 * the race timer and every delayed step. UIManager.GameTimer, IngameManager.Obj and the static
 * flags on the complete and fail pages are shared between the pages, so tests set or read them
 * directly to reach edge cases.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>What the scene "Theme_1" does, one test each.</summary>
public class RaceTests
{
	[Fact]
	public void SinglePlayerStartPlacesTheLevelAndVehicleAndShowsHelpFiveSeconds()
	{
		// In single player the vehicle stands on the hidden Player_posi marker, level 1 gets Sky1
		// and the timer starts at two minutes.
		Start("Theme_1");
		Transform bus = GameObject.Find("Bus1(Clone)").transform;
		Assert.NotNull(GameObject.Find("Level1(Clone)"));
		Assert.Equal(GameObject.Find("Player_posi").transform.position, bus.position);
		Assert.False(Get<Renderer>("Player_posi").enabled);
		Assert.Equal("Sky1", RenderSettings.skybox.name);
		Assert.True(Playing("InGameMusic"));
		Assert.Equal("02:00", Text("RCCCanvas/TimerStrip/Timer"));
		Assert.True(Shown("RCCCanvas/PauseBtn"));
		Assert.False(Shown("RCCCanvas/BackBtn"));
		Assert.True(Shown("RCCCanvas/HELP"));
		// Help stays up exactly five seconds: shown at 4.9 s, gone at 5.0 s.
		Do("wait 4.9");
		Assert.True(Shown("RCCCanvas/HELP"));
		Do("wait 0.1");
		Assert.False(Shown("RCCCanvas/HELP"));
	}

	[Fact]
	public void MultiplayerStartHoldsTheRivalUntilTheCountdownEnds()
	{
		// Multiplayer loads the level it picked, puts the rival at AI_Posi_1 with the player's top
		// speed and an empty MyPosi label, and keeps it disabled.
		Start("Theme_1", single: false);
		int level = LevelSelectionPage.CurrentLevel;
		Assert.NotNull(GameObject.Find("Level" + level + "(Clone)"));
		RCC_AICarController rival = GameObject.FindWithTag("AI").GetComponent<RCC_AICarController>();
		Assert.Equal(GameObject.Find("AI_Posi_1").transform.position, rival.transform.position);
		Assert.Equal(Get<RCC_CarControllerV3>("Bus1(Clone)").maxspeed, rival.maximumSpeed);
		Assert.Equal("", rival.transform.Find("MyPosi").GetComponent<TextMesh>().text);
		Assert.False(rival.enabled);
		Assert.True(Shown("RCCCanvas/Count Down"));
		Assert.False(Shown("RCCCanvas/Controls"));
		Assert.False(Shown("RCCCanvas/TimerStrip"));
		Assert.True(Shown("RCCCanvas/BackBtn"));
		// The countdown lasts five seconds; only then is the rival enabled and the controls shown.
		Do("wait 4.9");
		Assert.False(rival.enabled);
		Do("wait 0.1");
		Assert.True(rival.enabled);
		Assert.True(Shown("RCCCanvas/Controls"));
		Assert.False(Shown("RCCCanvas/Count Down"));
	}

	[Fact]
	public void TimerCountsDownAndOpensTheFailPageAtZero()
	{
		Start("Theme_1");
		// Seconds are shown rounded up: 61.5 less 0.1 is 61.4, shown as 01:02, and 1.01 less 0.02
		// is 0.99, shown as 00:01.
		UIManager.GameTimer = 61.5f;
		Do("wait 0.1");
		Assert.Equal("01:02", Text("RCCCanvas/TimerStrip/Timer"));
		UIManager.GameTimer = 1.01f;
		Do("wait 0.02");
		Assert.Equal("00:01", Text("RCCCanvas/TimerStrip/Timer"));
		Assert.False(Shown("RCCCanvas/LevelFail"));
		// Reaching zero shows 00:00, sets isTimeUP and opens the fail page.
		Do("wait 1");
		Assert.Equal("00:00", Text("RCCCanvas/TimerStrip/Timer"));
		Assert.True(LevelFailPage.isTimeUP);
		Assert.True(Shown("RCCCanvas/LevelFail"));
	}

	[Fact]
	public void FinishOpensTheCompletePageAndUnlocksTheNextLevel()
	{
		Start("Theme_1");
		// Finishing level 1 raises the unlock count to 2, swaps the music for the win sound and,
		// in single player, leaves IsPlayerFirst false.
		Do("enter Finish \"Bus1(Clone)\"");
		Assert.True(Shown("RCCCanvas/LevelComplete"));
		Assert.True(Playing("LevelWinSound"));
		Assert.False(Playing("InGameMusic"));
		Assert.Equal(2, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
		Assert.False(LevelCompletePage.IsPlayerFirst);
	}

	[Fact]
	public void FailCubeOpensTheFailPageAndFinishCannotCompleteAfter()
	{
		Start("Theme_1");
		// After a fail, Finish neither opens the complete page nor writes the unlock count at all.
		Do("enter FailCube \"Bus1(Clone)\"");
		Assert.True(Shown("RCCCanvas/LevelFail"));
		Assert.True(Playing("LevelFailSound"));
		Do("enter Finish \"Bus1(Clone)\"");
		Assert.False(Shown("RCCCanvas/LevelComplete"));
		Assert.False(PlayerPrefs.HasKey(StoreManager.LEVELS_UNLOCK));
	}

	[Fact]
	public void EachHitOnTheFirstLevelsTakesTenUntilTheRaceFails()
	{
		// On level 2 each hit takes 10 from 100, and the bar fill is the amount over 100: 90 gives
		// 0.9.
		Start("Theme_1", level: 2);
		Do("hit \"Bus1(Clone)\" Wall");
		Assert.Equal(90, IngameManager.Obj.DamageAmount);
		Assert.Equal(0.9f, Fill("RCCCanvas/Damage/DamageBar"), 3);
		// Nine hits leave 10 and the race goes on; the tenth reaches 0 and opens the fail page.
		for (int i = 0; i < 8; i++) Do("hit \"Bus1(Clone)\" Wall");
		Assert.False(Shown("RCCCanvas/LevelFail"));
		Do("hit \"Bus1(Clone)\" Wall");
		Assert.Equal(0, Fill("RCCCanvas/Damage/DamageBar"), 3);
		Assert.True(Shown("RCCCanvas/LevelFail"));
	}

	[Fact]
	public void BoosterBoostsAndTheAiCarTriggerStartsTheRivalCarOnce()
	{
		Start("Theme_1");
		Do("enter Booster \"Bus1(Clone)\"");
		Assert.Equal(1, Get<RCC_CarControllerV3>("Bus1(Clone)").boostInput);
		// The trigger starts the AICar's hoMove and turns off its own collider and renderer, so it
		// fires once.
		Do("enter AI_CAR_TRIGGER \"Bus1(Clone)\"");
		Assert.True(Get<hoMove>("AICar").moving);
		Assert.False(Get<Collider>("AI_CAR_TRIGGER").enabled);
		Assert.False(Get<Renderer>("AI_CAR_TRIGGER").enabled);
	}

	[Fact]
	public void RewardVideoOffersTheShieldThatHoldsFiveSeconds()
	{
		Start("Theme_1");
		// StartWithShield offers the shield button; ActivatedShield sets the flag, hides the
		// button and shows both effects.
		Do("tap IngameManager StartWithShield");
		Assert.True(Shown("RCCCanvas/BoosterBtn"));
		Do("tap IngameManager ActivatedShield");
		Assert.True(IngameManager.isShieldActivated);
		Assert.False(Shown("RCCCanvas/BoosterBtn"));
		Assert.True(Shown("BoosterEffect"));
		Assert.True(At("Bus1(Clone)/ShieldEffect").gameObject.activeSelf);
		// The shield lasts five seconds, after which the flag and both effects are cleared.
		Do("wait 5");
		Assert.False(IngameManager.isShieldActivated);
		Assert.False(Shown("BoosterEffect"));
		Assert.False(At("Bus1(Clone)/ShieldEffect").gameObject.activeSelf);
	}

	/// <summary>
	/// Each open method is paired with the page it shows; names with spaces are quoted in the tap
	/// script.
	/// </summary>
	[Theory]
	[InlineData("ShowPausePage22222", "PAUSE PAGE")]
	[InlineData("ShowQuitPage", "QUIT PAGE")]
	[InlineData("ShowLoadingPage", "Loaing")]
	[InlineData("ShowStorePage", "Storepage")]
	public void RacePagesOpenAndClose(string open, string page)
	{
		Start("Theme_1");
		Do("tap UIManager " + open);
		Assert.True(Shown("RCCCanvas/" + page));
		Do("tap \"" + page + "\" Close");
		Assert.False(Shown("RCCCanvas/" + page));
	}

	[Fact]
	public void PauseStopsTheTimerAndTheResumePageHoldsTheGame()
	{
		Start("Theme_1");
		// While paused the timer holds at 02:00; two seconds after closing it reads 01:58.
		Do("tap UIManager ShowPausePage", "wait 2");
		Assert.Equal("02:00", Text("RCCCanvas/TimerStrip/Timer"));
		Do("tap \"PAUSE PAGE\" Close", "wait 2");
		Assert.Equal("01:58", Text("RCCCanvas/TimerStrip/Timer"));
		// The resume page sets the time scale to 0 and shows help, so its five seconds do not
		// count: three seconds after closing, the timer reads 01:55.
		Do("tap UIManager ShowResumePage222", "wait 5");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("RCCCanvas/HELP"));
		Do("tap RESUME Close", "wait 3");
		Assert.False(Shown("RCCCanvas/RESUME"));
		Assert.False(Shown("RCCCanvas/HELP"));
		Assert.Equal("01:55", Text("RCCCanvas/TimerStrip/Timer"));
	}

	[Fact]
	public void RetryReloadsTheRaceAndHomeLoadsTheMenu()
	{
		Start("Theme_1");
		IngameManager first = IngameManager.Obj;
		// Retry reloads the scene, so a new IngameManager replaces the old one, which now tests
		// false as a destroyed Unity object.
		Do("tap IngameManager Retry");
		Assert.Equal("Theme_1", Application.loadedLevelName);
		Assert.NotSame(first, IngameManager.Obj);
		Assert.False(first);
		Do("tap IngameManager Home222222");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Shown("Menu"));
	}

	[Fact]
	public void ChangeSteerSwapsTheSpriteAndTheControllerInTurn()
	{
		Start("Theme_1");
		// ChangeSteer toggles the controller between two values that sum to 2, with the
		// SteeringWheel sprite at 0 and Arrows otherwise.
		Do("tap UIManager ChangeSteer");
		int first = RCC_MobileButtons.Instance.controller;
		Assert.Equal(first == 0 ? "SteeringWheel" : "Arrows", Get<UnityEngine.UI.Image>("Steer").sprite.name);
		Do("tap UIManager ChangeSteer");
		Assert.Equal(2 - first, RCC_MobileButtons.Instance.controller);
		Assert.Equal(first == 0 ? "Arrows" : "SteeringWheel", Get<UnityEngine.UI.Image>("Steer").sprite.name);
	}

	[Fact]
	public void RaceCanvasGetsChineseLabelsAndLosesTheShareAdGiftAndPurchaseButtons()
	{
		Start("Theme_1");
		// The canvas labels are set at start, and the log records a GetAllchild RCCCanvas call.
		Assert.Equal("暂停", Text("RCCCanvas/PAUSE PAGE/TITTLE"));
		Assert.Equal("菜单", Text("RCCCanvas/PAUSE PAGE/HOME/Text"));
		Assert.Equal("点击继续", Text("RCCCanvas/RESUME/Text"));
		// Each of these buttons is switched off and moved to (1000, 1000, 1000).
		foreach (string button in new[] { "LevelComplete/SHARE", "PAUSE PAGE/NOADS", "LevelFail/GiftBtn", "LevelComplete/UNLOCK ALL BUSES" })
		{
			Assert.False(At("RCCCanvas/" + button).gameObject.activeSelf);
			Assert.Equal(Vector3.one * 1000, At("RCCCanvas/" + button).localPosition);
		}
		Assert.Contains("GetAllchild RCCCanvas", Log.ToString());
	}

	[Fact]
	public void TrafficStandsOnEveryFifthWaypointAndThreeCarsAtTheEnd()
	{
		Start("Theme_1");
		// After five seconds traffic stands on track waypoints 0, 5, 10 and 15, each facing
		// Finish, while three cars at AI_TRAFFIC_END get top speeds 80, 70 and 60.
		Do("wait 5");
		Vector3 end = GameObject.Find("AI_TRAFFIC_END").transform.position;
		var cars = Engine.Objects.Where(g => g.name.StartsWith("Traffic") && g.activeSelf).ToList();
		var track = Get<RCC_AIWaypointsContainer>("Waypoints_TRACK").waypoints;
		var start = cars.Select(c => c.transform).Where(t => t.position != end).ToList();
		Assert.Equal(new[] { 0, 5, 10, 15 }.Select(i => track[i].position), start.Select(t => t.position));
		Assert.Equal(new[] { 80f, 70f, 60f }, cars.Where(c => c.transform.position == end).Select(c => c.GetComponent<RCC_AICarController>().maximumSpeed));
		Vector3 finish = GameObject.Find("Finish").transform.position;
		foreach (Transform car in start)
		{
			// Yaw in degrees becomes the forward vector (sin, 0, cos), which must point at Finish
			// within 0.01 degrees.
			double yaw = car.eulerAngles.y * System.Math.PI / 180;
			Assert.True(Vector3.Angle(new Vector3((float)System.Math.Sin(yaw), 0, (float)System.Math.Cos(yaw)), finish - car.position) < 0.01f);
		}
	}
}
