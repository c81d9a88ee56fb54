// The start's copy of what the two Unity scenes hold, made in code: the objects, the game's
// scripts on them with their inspector fields joined, inactive prefabs and blank placeholder art.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs while Engine is loading, so Awake and OnEnable wait until all objects and the
/// fields set here exist; Engine then wakes the scripts on active objects.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Every object is created active and then set to the requested state, with its tag in place
	/// before it is parented.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Always active; the position is local to the parent, or world when there is no parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent, Vector3 at, string tag = "Untagged")
	{
		GameObject go = Make(name, parent, true, tag);
		go.transform.localPosition = at;
		return go;
	}

	/// <summary>
	/// The Text sits on a new child object, so Show prints the text under that child's name.
	/// </summary>
	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Make(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>The main camera, the sound manager with its seven sources, and the ad manager.</summary>
	static void Common()
	{
		// The MainCamera tag is what Camera.main looks for, which Show reads for the field of
		// view.
		GameObject camera = Make("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioListenerCheck>();
		Make("AdManager").AddComponent<AdManager>();
		GameObject sounds = Make("SoundManager");
		SoundManager sound = sounds.AddComponent<SoundManager>();
		// Each source gets its own child of SoundManager, named after what it plays.
		AudioSource Source(string name) => Make(name, sounds).AddComponent<AudioSource>();
		sound.audio_menu = Source("MenuMusic");
		sound.audio_btn = Source("ButtonSound");
		sound.audio_levelFail = Source("LevelFailSound");
		sound.audio_levelWin = Source("LevelWinSound");
		sound.audio_ingame = Source("InGameMusic");
		sound.audio_levelSelection = Source("LevelSelectionMusic");
		sound.audio_multi_shuffe = Source("ShuffleSound");
	}

	public static void MenuScene()
	{
		Common();
		GameObject coins = Make("Coins");
		coins.AddComponent<Text>();
		coins.AddComponent<UpdateCoins>();

		Menu menu = Make("Menu").AddComponent<Menu>();
		// The pages start inactive, so their scripts stay asleep until something opens them.
		GameObject levelPage = Make("LevelSelection", null, false);
		GameObject upgradePage = Make("Upgrade", null, false);
		menu._levelselectionpage = levelPage.AddComponent<LevelSelectionPage>();
		menu._upgradepage = upgradePage.AddComponent<UpgradePage>();
		menu._storepage = Make("Store", null, false).AddComponent<StorePage>();
		menu._settingpage = Make("Settings", null, false).AddComponent<SettingPage>();

		LevelSelectionPage levels = menu._levelselectionpage;
		// The links between pages are set by hand here, as inspector fields would be.
		levels._upgradepage = menu._upgradepage;
		levels._menu = menu;
		levels._storepage = menu._storepage;
		levels.LevelsParent = Make("LevelsParent", levelPage);
		for (int i = 1; i <= 15; i++)
		{
			// Buttons are spaced 240 units apart: Level1 sits at x 240 and Level15 at x 3600.
			GameObject button = Make("Level" + i, levels.LevelsParent, new Vector3(240 * i, 0, 0));
			Label("Text", button, "");
			Make("Level_Unlock", button);
			Make("Level_Lock", button);
		}
		levels.UnlockAllLevelsBtn = Make("UnlockAllLevelsBtn", levelPage);
		levels.UnlockAllPopup = Make("UnlockAllPopup", levelPage, false);

		UpgradePage upgrade = menu._upgradepage;
		upgrade._levelselection = levels;
		upgrade._menu = menu;
		upgrade._storepage = menu._storepage;
		upgrade._multiplayerpage = Make("MultiPlayer", null, false).AddComponent<MultiPlayerPage>();
		// Only Bus1 starts active; all seven share the local position (0, 0, 5).
		upgrade.AllBuses = Enumerable.Range(1, 7).Select(i => Make("Bus" + i, upgradePage, i == 1)).ToArray();
		foreach (GameObject bus in upgrade.AllBuses) bus.transform.localPosition = new Vector3(0, 0, 5);
		upgrade.LoadingPage = Make("LoadingPage", upgradePage);
		upgrade.UnlockAllBusesBtn = Make("UnlockAllBusesBtn", upgradePage);
		upgrade.Share = Make("Share", upgradePage);
		upgrade.CoinImg = Make("CoinImg", upgradePage);
		upgrade.NextBtn = Make("NextBtn", upgradePage);
		upgrade.PrevBtn = Make("PrevBtn", upgradePage);
		// Four bars, each an Image, in the order Speed, Handling, Braking, Bumping.
		upgrade.BusDetails = new[] { "Speed", "Handling", "Braking", "Bumping" }.Select(n => Make(n, upgradePage).AddComponent<Image>()).ToArray();
		upgrade.PlayText = Label("PlayText", Make("PlayBtn", upgradePage), "");

		GameObject showroom = Make("Showroom");
		// The 30 degree tilt makes Show print the showroom as turned (30, 0, 0).
		showroom.transform.eulerAngles = new Vector3(30, 0, 0);
		Make("ShowroomCamera", showroom);
		showroom.AddComponent<CameraMovementHandler>();
		Rotate spinner = Make("Spinner").AddComponent<Rotate>();
		spinner.yRotation = 1;
		spinner.speed = 30;
	}

	public static void RaceScene()
	{
		Common();
		GameObject canvas = Make("RCCCanvas");
		// Every page hangs under RCCCanvas and starts inactive.
		GameObject Page(string name) => Make(name, canvas, false);
		GameObject pause = Page("PAUSE PAGE"), complete = Page("LevelComplete"), fail = Page("LevelFail");
		GameObject quit = Page("QUIT PAGE"), resume = Page("RESUME"), loading = Page("Loaing"), store = Page("Storepage");
		GameObject help = Page("HELP"), countDown = Page("Count Down");
		// The titles and button labels are Text children, so Show prints them once their page is
		// active.
		Label("TITTLE", pause, "PAUSED");
		Label("Text", Make("HOME", pause), "HOME");
		Make("NOADS", pause);
		Label("TITTLE", complete, "LEVEL COMPLETE");
		Make("SHARE", complete);
		Make("UNLOCK ALL BUSES", complete);
		Label("TITTLE", fail, "LEVEL FAILED");
		Label("Text", Make("RETRY", fail), "RETRY");
		Make("GiftBtn", fail);
		Label("TITTLE", quit, "QUIT GAME?");
		Label("Text", resume, "TAP TO CONTINUE");
		Label("Text", loading, "LOADING...");
		Make("PlusImg", Make("TotalCoins_Strip", store));
		Label("STEERING", help, "STEERING");
		Label("Go!", countDown, "GO!");

		UIManager ui = Make("UIManager").AddComponent<UIManager>();
		// The page scripts sit on inactive objects, so none of them wakes before its page is
		// shown.
		ui._levelComplete = complete.AddComponent<LevelCompletePage>();
		ui._levelfial = fail.AddComponent<LevelFailPage>();
		ui._pausepage = pause.AddComponent<PausePage>();
		ui._storepage = store.AddComponent<StorePage>();
		ui._loadingpage = loading.AddComponent<LoadingPage>();
		ui._resumepage = resume.AddComponent<ResumePage>();
		ui._QuitPage = quit.AddComponent<IngamQuitPage>();
		ui.GameplayTimer = Label("Timer", Make("TimerStrip", canvas), "");
		ui.Steer = Make("Steer", canvas).AddComponent<Image>();
		// The two sprites belong to no object; Show prints a sprite's name only once one is set on
		// Steer's Image.
		ui.SteerImg = new Sprite("SteeringWheel");
		ui.ArrowIMg = new Sprite("Arrows");
		Make("MobileButtons").AddComponent<RCC_MobileButtons>();

		IngameManager game = Make("IngameManager").AddComponent<IngameManager>();
		game.Help = help;
		game.CountDown = countDown;
		game.pauseBtn = Make("PauseBtn", canvas);
		game.BackBtn = Make("BackBtn", canvas);
		game.ShieldPopup = Make("ShieldPopup", canvas);
		game.BoosterBtn = Make("BoosterBtn", canvas);
		game.Controlls = Make("Controls", canvas);
		game.DamageBar = Make("DamageBar", Make("Damage", canvas)).AddComponent<Image>();
		game.BoosterEffect = Make("BoosterEffect");
		game.SkyBox = new[] { new Material("Sky1"), new Material("Sky2"), new Material("Sky3") };
		// Seven bus prefabs, in the same order as the menu's Bus1 to Bus7.
		game.ALLBUSES = Enumerable.Range(1, 7).Select(i => Bus(i)).ToArray();
		game.ALLAIBUSES = Enumerable.Range(1, 2).Select(i => Car("Rival" + i, "AI")).ToArray();
		game.AllAiTraffic = Enumerable.Range(1, 3).Select(i => Car("Traffic" + i, "Traffic")).ToArray();
		// The method group takes each number in turn, giving Level(1) through Level(15).
		game.AllLevels = Enumerable.Range(1, 15).Select(Level).ToArray();
	}

	/// <summary>A vehicle prefab, in the menu's order, with its own shield effect.</summary>
	static Transform Bus(int number)
	{
		GameObject bus = Make("Bus" + number, null, false, "Player");
		// Top speeds climb by 10: Bus1 100, Bus7 160.
		bus.AddComponent<RCC_CarControllerV3>().maxspeed = 90 + 10 * number;
		bus.AddComponent<Collider>();
		bus.AddComponent<CheckTrigger>().ShieldEffect = Make("ShieldEffect", bus);
		return bus.transform;
	}

	/// <summary>A rival (with its floating position label) or a traffic car prefab.</summary>
	static Transform Car(string name, string tag)
	{
		GameObject car = Make(name, null, false, tag);
		car.AddComponent<RCC_AICarController>();
		car.AddComponent<Collider>();
		// Rivals carry a position label that starts at "2"; traffic cars get a SpeedController
		// instead.
		if (tag == "AI") Make("MyPosi", car).AddComponent<TextMesh>().text = "2";
		else car.AddComponent<SpeedController>();
		return car.transform;
	}

	/// <summary>A level prefab: markers, a track of 10 waypoints per level number plus 10, and the triggers.</summary>
	static GameObject Level(int number)
	{
		GameObject level = Make("Level" + number, null, false);
		Make("Player_posi", level, new Vector3(0, 0, 2)).AddComponent<MeshRenderer>();
		RCC_AIWaypointsContainer track = Make("Waypoints_TRACK", level).AddComponent<RCC_AIWaypointsContainer>();
		// Level 1 gets 20 waypoints and Level 15 gets 160; x alternates between -3 and 3, and z
		// steps by 10.
		for (int i = 0; i < 10 * (number + 1); i++)
			track.waypoints.Add(Make("Waypoint" + i, track.gameObject, new Vector3(i % 2 * 6 - 3, 0, 10 * i)).transform);
		// For Level 1, end is 200: Finish stands at z 200 and the other triggers at z 66.67.
		float end = 10 * 10 * (number + 1);
		Make("AI_Posi_1", level, new Vector3(4, 0, 2));
		Make("AI_Traffic", level, new Vector3(0, 0, 20));
		// Placed 30 units short of Finish and turned round, facing back down the track.
		Make("AI_TRAFFIC_END", level, new Vector3(3, 0, end - 30)).transform.eulerAngles = new Vector3(0, 180, 0);
		Make("Wall", level, new Vector3(8, 0, end / 2)).AddComponent<Collider>();
		hoMove aiCar = Make("AICar", level, new Vector3(-4, 0, end / 2)).AddComponent<hoMove>();
		foreach (string tag in new[] { "Finish", "Booster", "FailCube", "AI_CAR_TRIGGER" })
		{
			// Each trigger's tag matches its name; only AI_CAR_TRIGGER is handed the level's
			// hoMove car.
			GameObject trigger = Make(tag, level, new Vector3(0, 0, tag == "Finish" ? end : end / 3), tag);
			trigger.AddComponent<Collider>();
			trigger.AddComponent<MeshRenderer>();
			trigger.AddComponent<CheckTrigger>().AICar = tag == "AI_CAR_TRIGGER" ? aiCar : null;
		}
		return level;
	}
}
