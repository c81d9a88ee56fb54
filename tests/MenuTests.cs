/*
 * Drives the Menu scene through the Play helpers and checks what each page shows, plays, logs and
 * saves. Each test starts the scene fresh, runs taps, waits, drags or pinches as Do scripts, then
 * asserts on visibility, music, PlayerPrefs, static page fields and the Log text. The pages form
 * one chain: Menu leads to LevelSelection in single player or straight to Upgrade in multiplayer,
 * and Upgrade either buys a vehicle or loads Theme_1. Waits matter because ads, slides, share
 * unlocks and scene loads happen after a delay.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>What the scene "Menu" does, one test each.</summary>
public class MenuTests
{
	[Fact]
	public void MainMenuPlaysMusicAsksForTheBannerAndShowsTheCoins()
	{
		// A fresh menu starts its music, logs a bottom banner request and shows a zero balance.
		Start("Menu");
		Assert.True(Playing("MenuMusic"));
		Assert.Contains("ShowBanner BOTTOM", Log.ToString());
		Assert.Equal("0", Text("Coins"));
		// Closing hides the menu and Open brings it back without reloading the scene.
		Do("tap Menu Close");
		Assert.False(Shown("Menu"));
		Menu.Obj.Open();
		Assert.True(Shown("Menu"));
	}

	[Theory]
	[InlineData("SinglePlayer")]
	[InlineData("TimeTrail")]
	public void SinglePlayerOpensTheLevelsThenAsksForTheInterstitial(string button)
	{
		// Both buttons take the same path and set the single-player flag even when the scene
		// starts in multiplayer.
		Start("Menu", single: false);
		Do("tap Menu " + button);
		Assert.True(Menu.isSinglePlayer);
		Assert.True(Shown("LevelSelection"));
		Assert.False(Shown("Menu"));
		Assert.True(Playing("LevelSelectionMusic"));
		Assert.False(Playing("MenuMusic"));
		// The interstitial is requested only after a delay: nothing is logged at 0.2 s, and the
		// request is there by 0.3 s.
		Do("wait 0.2");
		Assert.DoesNotContain("插屏_选择", Log.ToString());
		Do("wait 0.1");
		Assert.Contains("ShowInteractionAD 2 插屏_选择", Log.ToString());
	}

	[Fact]
	public void MultiplayerOpensTheUpgradePage()
	{
		Start("Menu");
		// Multiplayer skips level selection and clears the single-player flag.
		Do("tap Menu MultiPlayer");
		Assert.False(Menu.isSinglePlayer);
		Assert.True(Shown("Upgrade"));
		Assert.False(Shown("Menu"));
	}

	[Fact]
	public void LevelPageLabelsAndLocksFromTheUnlockCount()
	{
		Start("Menu");
		Do("tap Menu SinglePlayer");
		// Each of the fifteen buttons is labelled with its own number.
		for (int i = 1; i <= 15; i++)
			Assert.Equal("关卡  " + i, Text("LevelSelection/LevelsParent/Level" + i + "/Text"));
		// With the default unlock count of 1, only Level1 is open, Level2 carries a lock and the
		// strip is not scrolled.
		Assert.False(Shown("LevelSelection/LevelsParent/Level1/Level_Lock"));
		Assert.True(Shown("LevelSelection/LevelsParent/Level2/Level_Lock"));
		Assert.Equal(0, At("LevelSelection/LevelsParent").localPosition.x);
		Assert.True(Shown("LevelSelection/UnlockAllLevelsBtn"));
	}

	[Fact]
	public void ChoosingALevelOpensItOrAsksTheUnpaidBilling()
	{
		// Level 3 is past the unlock count of 1, so the tap logs an unpaid BuyItem 0 request and
		// changes neither the count, the current level nor the page.
		Start("Menu", level: 2);
		Do("tap Menu SinglePlayer", "tap LevelSelection SelectLevel 3");
		Assert.Contains("BuyItem 0 unpaid", Log.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK));
		Assert.Equal(2, LevelSelectionPage.CurrentLevel);
		Assert.True(Shown("LevelSelection"));
		// An open level sets CurrentLevel and moves on to the vehicle page.
		Do("tap LevelSelection SelectLevel 1");
		Assert.Equal(1, LevelSelectionPage.CurrentLevel);
		Assert.True(Shown("Upgrade"));
		Assert.False(Shown("LevelSelection"));
	}

	[Fact]
	public void LevelPageButtons()
	{
		Start("Menu");
		// On this page OpenStorePage adds 2000 coins, and OpenStorePage2222 is the one that shows
		// the Store.
		Do("tap Menu SinglePlayer", "tap LevelSelection OpenStorePage");
		Assert.Equal(2000, StoreManager.GET_COINS());
		Do("tap LevelSelection OpenStorePage2222");
		Assert.True(Shown("Store"));
		// The popup is opened directly so its close button can be checked.
		LevelSelectionPage.Obj.UnlockAllPopup.SetActive(true);
		Do("tap LevelSelection CloseUnlockPopup");
		Assert.False(Shown("LevelSelection/UnlockAllPopup"));
		// Going back to the menu also switches the music back.
		Do("tap LevelSelection OpenMenuPage");
		Assert.True(Shown("Menu"));
		Assert.False(Shown("LevelSelection"));
		Assert.True(Playing("MenuMusic"));
	}

	[Fact]
	public void NextShowsTheNextVehicleWithItsStatsAndPriceSlidingIn()
	{
		Start("Menu");
		Do("tap Menu MultiPlayer");
		// Bus1 is the first vehicle, so there is no previous button.
		Assert.Equal(new[] { 0.4f, 0.5f, 0.8f, 0.3f }, Stats());
		Assert.False(Shown("Upgrade/PrevBtn"));
		// Next swaps the vehicle, its stats and its price; Bus2 costs 5000 and starts left of x
		// -0.9 before sliding in.
		Do("tap Upgrade NextClick");
		Assert.True(Shown("Upgrade/Bus2"));
		Assert.False(Shown("Upgrade/Bus1"));
		Assert.Equal(new[] { 0.3f, 0.6f, 0.4f, 0.7f }, Stats());
		Assert.Equal("5000", Text("Upgrade/PlayBtn/PlayText"));
		Assert.True(Shown("Upgrade/PrevBtn"));
		Assert.True(At("Upgrade/Bus2").localPosition.x < -0.9f);
		// A second Next during the slide is ignored; after 0.5 s Bus2 rests at (0, 0, 5) and Next
		// works again.
		Do("tap Upgrade NextClick");
		Assert.True(Shown("Upgrade/Bus2"));
		Do("wait 0.5");
		Assert.Equal(new Vector3(0, 0, 5), At("Upgrade/Bus2").position);
		Do("tap Upgrade NextClick");
		Assert.True(Shown("Upgrade/Bus3"));
	}

	[Fact]
	public void BuyingTakesThePriceOrOffersTheUnpaidUnlockAllAndSharingOwnsLater()
	{
		Start("Menu");
		// Exactly the 5000 price leaves the balance at 0, saves Bike2 as owned and changes the
		// play label.
		StoreManager.ADDCOINS(5000);
		Do("tap Menu MultiPlayer", "tap Upgrade NextClick", "wait 0.5", "tap Upgrade SelectBus");
		Assert.Equal(0, StoreManager.GET_COINS());
		Assert.Equal("Unlock", PlayerPrefs.GetString("Bike2"));
		Assert.Equal("开始", Text("Upgrade/PlayBtn/PlayText"));
		// Bus3 with no coins left logs an unpaid BuyItem 1 request and stays locked.
		Do("tap Upgrade NextClick", "wait 0.5", "tap Upgrade SelectBus");
		Assert.Contains("BuyItem 1 unpaid", Log.ToString());
		Assert.Equal("Lock", PlayerPrefs.GetString("Bike3"));
		// Sharing unlocks Bike3 only after three seconds: still locked at 2.9 s, owned at 3.0 s.
		Do("tap Upgrade ShareToUnlock", "wait 2.9");
		Assert.Equal("Lock", PlayerPrefs.GetString("Bike3"));
		Do("wait 0.1");
		Assert.Equal("Unlock", PlayerPrefs.GetString("Bike3"));
	}

	[Fact]
	public void DrivingAnOwnedVehicleLoadsTheRaceAndBackGoesToTheLevels()
	{
		Start("Menu");
		// Bike2 is marked owned first, so SelectBus drives it instead of buying it.
		PlayerPrefs.SetString("Bike2", "Unlock");
		// In single player the back button returns to level selection.
		Do("tap Menu SinglePlayer", "tap LevelSelection SelectLevel 1", "tap Upgrade OpenLevelselection");
		Assert.True(Shown("LevelSelection"));
		Assert.False(Shown("Upgrade"));
		Do("tap LevelSelection SelectLevel 1", "tap Upgrade NextClick", "wait 0.5", "tap Upgrade SelectBus");
		// CurrentBusNo is 1 for Bus2, the second vehicle, and that vehicle is spawned in the race.
		Assert.Equal(1, UpgradePage.CurrentBusNo);
		Assert.Equal("Theme_1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Bus2(Clone)"));
	}

	[Fact]
	public void MultiplayerBackGoesToTheMenu()
	{
		Start("Menu");
		// In multiplayer the same back button returns to the menu.
		Do("tap Menu MultiPlayer", "tap Upgrade OpenLevelselection");
		Assert.True(Shown("Menu"));
		Assert.False(Shown("LevelSelection"));
	}

	[Fact]
	public void StoreBuyAddsTenThousandCoinsToTheText()
	{
		Start("Menu");
		Do("tap Menu OpenStorePage", "tap Store Buy 0");
		Assert.Equal("10000", Text("Coins"));
		Do("tap Store Close");
		Assert.False(Shown("Store"));
	}

	[Fact]
	public void SoundToggleSetsTheVolumeAndItHoldsInTheRace()
	{
		Start("Menu");
		Do("tap Menu OpenSettingPage");
		Assert.True(Shown("Settings"));
		Assert.Contains("ShowInteractionAD 3", Log.ToString());
		// Muting sets the listener volume to 0, and the race loaded three seconds after SelectBus
		// keeps it at 0.
		Do("tap Settings ToggleSound");
		Assert.Equal(0, AudioListener.volume);
		Do("tap Settings Close", "tap Menu MultiPlayer", "tap Upgrade SelectBus", "wait 3");
		Assert.Equal("Theme_1", Application.loadedLevelName);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void MultiplayerPagePlaysTheShuffleThenLoadsTheRace()
	{
		Start("Menu");
		// SelectBus on the owned Bus1 in multiplayer shows the MultiPlayer page with the shuffle
		// sound, then loads the race with an AI-tagged rival after three seconds.
		Do("tap Menu MultiPlayer", "tap Upgrade SelectBus");
		Assert.True(Shown("MultiPlayer"));
		Assert.False(Shown("Upgrade"));
		Assert.True(Playing("ShuffleSound"));
		Do("wait 3");
		Assert.Equal("Theme_1", Application.loadedLevelName);
		Assert.NotNull(GameObject.FindWithTag("AI"));
	}

	[Fact]
	public void ShowroomTurnsAndZoomsThenEasesOut()
	{
		Start("Menu");
		// A drag of 100 across and 20 up gives a positive yaw and a pitch below 30, and the turn
		// carries on after release.
		Do("drag 100 20");
		Transform showroom = At("Showroom");
		float yaw = showroom.eulerAngles.y, pitch = showroom.eulerAngles.x;
		Assert.True(yaw > 0 && pitch < 30);
		Do("wait 0.1");
		Assert.True(showroom.eulerAngles.y > yaw);
		// A positive pinch widens the field of view above 60, and it keeps widening afterwards.
		Do("pinch 100");
		float fov = Camera.main.fieldOfView;
		Assert.True(fov > 60);
		Do("wait 0.1");
		Assert.True(Camera.main.fieldOfView > fov);
	}

	[Fact]
	public void SpinnerTurnsByItsAxisTimesSpeed()
	{
		Start("Menu");
		// One second turns the spinner 30 degrees, compared to two decimal places.
		float y = At("Spinner").eulerAngles.y;
		Do("wait 1");
		Assert.Equal(y + 30, At("Spinner").eulerAngles.y, 2);
	}
}
