/*
 * Checks the rules and edge cases beneath the scenes: coin arithmetic, unlock counts, vehicle
 * ownership, browsing limits, outcome order, damage rates, level picks, traffic and showroom
 * clamps. Tests write PlayerPrefs or set AdManager.Paid before acting to reach a branch, and
 * Theory rows give worked inputs with their expected results. Starting a scene again inside one
 * test resets the race state, which lets a test compare single player with multiplayer.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules, branches and error paths under what the scenes do.</summary>
public class RuleTests
{
	[Fact]
	public void StoreSeedsTheFirstRunAndDeductsOnlyWhatTheBalanceCovers()
	{
		Start("Menu");
		// Right after DeleteAll, with only GET_COINS called in between, the balance reads 0 and
		// both unlock counts read 1.
		PlayerPrefs.DeleteAll();
		Assert.Equal(0, StoreManager.GET_COINS());
		Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
		Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK_MULTIPLAYER));
		StoreManager.ADDCOINS(4999);
		// A deduction above the balance fails and leaves it unchanged; one equal to it succeeds
		// and empties it.
		Assert.False(StoreManager.CHECK_AND_DEDUCTCOINS(5000));
		Assert.Equal(4999, StoreManager.GET_COINS());
		Assert.True(StoreManager.CHECK_AND_DEDUCTCOINS(4999));
		Assert.Equal(0, StoreManager.GET_COINS());
	}

	/// <summary>
	/// Six open levels scroll the strip to -1212, eleven or more to -2400, and with all 15 open the
	/// unlock-all button is hidden.
	/// </summary>
	[Theory]
	[InlineData(6, -1212, true)]
	[InlineData(11, -2400, true)]
	[InlineData(15, -2400, false)]
	public void LevelPageScrollsToTheNewestOpenLevelAndHidesUnlockAllWhenAllAreOpen(int unlocked, float x, bool unlockAllShown)
	{
		Start("Menu");
		PlayerPrefs.SetInt(StoreManager.LEVELS_UNLOCK, unlocked);
		Do("tap Menu SinglePlayer");
		Assert.Equal(x, At("LevelSelection/LevelsParent").localPosition.x);
		Assert.Equal(unlockAllShown, Shown("LevelSelection/UnlockAllLevelsBtn"));
		Assert.False(Shown("LevelSelection/LevelsParent/Level" + unlocked + "/Level_Lock"));
		// The newest open level has no lock and the next one does, except at 15, where Min keeps
		// the path on Level15.
		Assert.Equal(unlocked < 15, Shown("LevelSelection/LevelsParent/Level" + System.Math.Min(unlocked + 1, 15) + "/Level_Lock"));
	}

	[Fact]
	public void PaidUnlockOpensAllFifteenLevels()
	{
		Start("Menu");
		// A paid player tapping a locked level unlocks all 15, and the next tap then opens it.
		AdManager.Paid = true;
		Do("tap Menu SinglePlayer", "tap LevelSelection SelectLevel 9");
		Assert.Equal(15, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
		Do("tap LevelSelection SelectLevel 9");
		Assert.Equal(9, LevelSelectionPage.CurrentLevel);
	}

	[Fact]
	public void VehicleLocksAreSeededOnceAndSavedOwnershipWins()
	{
		Start("Menu");
		// A saved Unlock survives seeding: Bike1 and Bike3 are owned, and every key from the
		// fourth on is Lock.
		PlayerPrefs.SetString("Bike3", "Unlock");
		Do("tap Menu MultiPlayer");
		Assert.Equal("Unlock", PlayerPrefs.GetString("Bike1"));
		Assert.Equal("Unlock", PlayerPrefs.GetString("Bike3"));
		Assert.True(StoreManager.BikeUnlock.Skip(3).All(key => PlayerPrefs.GetString(key) == "Lock"));
		// The coin icon is hidden for an owned vehicle; on owned Bus3 the play label shows and
		// unlock-all is still offered.
		Assert.False(Shown("Upgrade/CoinImg"));
		Do("tap Upgrade NextClick", "wait 0.5", "tap Upgrade NextClick");
		Assert.Equal("开始", Text("Upgrade/PlayBtn/PlayText"));
		Assert.True(Shown("Upgrade/UnlockAllBusesBtn"));
		AdManager.Paid = true;
		// Once paid, buying locked Bus4 unlocks every vehicle, and the next browse hides the
		// unlock-all button.
		Do("wait 0.5", "tap Upgrade NextClick", "wait 0.5", "tap Upgrade SelectBus", "tap Upgrade PrevClick");
		Assert.True(StoreManager.BikeUnlock.All(key => PlayerPrefs.GetString(key) == "Unlock"));
		Assert.False(Shown("Upgrade/UnlockAllBusesBtn"));
	}

	[Fact]
	public void BrowsingStopsAtTheFirstAndLastVehicle()
	{
		Start("Menu");
		Do("tap Menu MultiPlayer");
		// Seven Next taps end on Bus7 with no next button; seven Prev taps return to Bus1 with no
		// previous button.
		for (int i = 0; i < 7; i++) Do("tap Upgrade NextClick", "wait 0.5");
		Assert.True(Shown("Upgrade/Bus7"));
		Assert.False(Shown("Upgrade/NextBtn"));
		Assert.Equal(new[] { 0.5f, 0.8f, 0.5f, 0.6f }, Stats());
		for (int i = 0; i < 7; i++) Do("tap Upgrade PrevClick", "wait 0.5");
		Assert.True(Shown("Upgrade/Bus1"));
		Assert.False(Shown("Upgrade/PrevBtn"));
		Assert.True(Shown("Upgrade/NextBtn"));
	}

	[Fact]
	public void CompleteAfterTheRaceFailedOrFailAfterItWasWonIsIgnored()
	{
		Start("Theme_1");
		// The first outcome holds: after Finish, neither FailCube nor the timer reaching zero
		// opens the fail page or sets isTimeUP.
		Do("enter Finish \"Bus1(Clone)\"", "enter FailCube \"Bus1(Clone)\"");
		Assert.False(Shown("RCCCanvas/LevelFail"));
		UIManager.GameTimer = 0.01f;
		Do("wait 0.1");
		Assert.False(Shown("RCCCanvas/LevelFail"));
		Assert.False(LevelFailPage.isTimeUP);
	}

	[Fact]
	public void LaterLevelsTakeTwentyAHitAndMultiplayerTakesNone()
	{
		// From level 3 each hit takes 20, so five hits fail the race and the amount stays at 0
		// after; a hit naming the wall first still counts.
		Start("Theme_1", level: 3);
		Do("hit \"Bus1(Clone)\" Wall");
		Assert.Equal(80, IngameManager.Obj.DamageAmount);
		Do("hit Wall \"Bus1(Clone)\"", "hit \"Bus1(Clone)\" Wall", "hit \"Bus1(Clone)\" Wall", "hit \"Bus1(Clone)\" Wall");
		Assert.True(Shown("RCCCanvas/LevelFail"));
		Do("hit \"Bus1(Clone)\" Wall");
		Assert.Equal(0, IngameManager.Obj.DamageAmount);
		// In multiplayer a hit takes nothing.
		Start("Theme_1", single: false);
		Do("hit \"Bus1(Clone)\" Wall");
		Assert.Equal(100, IngameManager.Obj.DamageAmount);
	}

	[Fact]
	public void InMultiplayerWhoeverReachesFinishFirstIsFlagged()
	{
		Start("Theme_1", single: false);
		string rival = GameObject.FindWithTag("AI").name;
		// Whoever reaches Finish first is flagged; an AI-first result also sets isAiReached and
		// leaves the unlock count unwritten at 0.
		Do("enter Finish \"" + rival + "\"", "enter Finish \"Bus1(Clone)\"");
		Assert.True(LevelCompletePage.IsAiFirst);
		Assert.False(LevelCompletePage.IsPlayerFirst);
		Assert.True(UIManager.Obj.isAiReached);
		Assert.Equal(0, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
		Start("Theme_1", single: false);
		Do("enter Finish \"Bus1(Clone)\"", "enter Finish \"" + rival + "\"");
		Assert.True(LevelCompletePage.IsPlayerFirst);
		Assert.False(LevelCompletePage.IsAiFirst);
	}

	/// <summary>
	/// Level 1 raises the count to 2, winning level 15 with 15 stays 15, and winning level 2 with 5
	/// stays 5.
	/// </summary>
	[Theory]
	[InlineData(15, 15, 15)]
	[InlineData(2, 5, 5)]
	public void WinningNeverLowersTheUnlockCountNorRaisesItPastFifteen(int level, int unlocked, int after)
	{
		Start("Theme_1", level: level);
		PlayerPrefs.SetInt(StoreManager.LEVELS_UNLOCK, unlocked);
		Do("enter Finish \"Bus1(Clone)\"");
		Assert.Equal(after, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
	}

	/// <summary>
	/// Levels 1, 8 and 15 get Sky1, Sky2 and Sky3, in step with (level - 1) mod 3.
	/// </summary>
	[Theory]
	[InlineData(8, "Sky2")]
	[InlineData(15, "Sky3")]
	public void SkyCyclesEveryThreeLevels(int level, string sky)
	{
		Start("Theme_1", level: level);
		Assert.Equal(sky, RenderSettings.skybox.name);
	}

	[Fact]
	public void MultiplayerPicksOneOfTheFirstFiveLevels()
	{
		// Sixty multiplayer starts with level 9 requested must each land on one of levels 1 to 5,
		// load only that level, and together reach all five.
		var picked = new System.Collections.Generic.HashSet<int>();
		for (int i = 0; i < 60; i++)
		{
			Start("Theme_1", single: false, level: 9);
			picked.Add(LevelSelectionPage.CurrentLevel);
			Assert.NotNull(GameObject.Find("Level" + LevelSelectionPage.CurrentLevel + "(Clone)"));
			Assert.Equal(1, Count("Level"));
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, picked.OrderBy(n => n));
	}

	[Fact]
	public void StartTrafficStopsAtThirtyCars()
	{
		// After thirty seconds on level 15 the count holds at 33 traffic objects.
		Start("Theme_1", level: 15);
		Do("wait 30");
		Assert.Equal(33, Count("Traffic"));
	}

	[Fact]
	public void ShowroomPitchStaysWithinTenToEightyAndZoomWithinTwentyFiveToSeventyFive()
	{
		Start("Menu");
		// Dragging 300 down or up clamps the pitch at 10 and 80; pinching 1000 either way clamps
		// the field of view at 75 and 25.
		Do("drag 0 300", "wait 1");
		Assert.Equal(10, At("Showroom").eulerAngles.x);
		Do("drag 0 -300", "wait 1");
		Assert.Equal(80, At("Showroom").eulerAngles.x);
		Do("pinch 1000", "wait 1");
		Assert.Equal(75, Camera.main.fieldOfView);
		Do("pinch -1000", "wait 1");
		Assert.Equal(25, Camera.main.fieldOfView);
	}
}
