/*
 * Runs one race scene: Awake resets static flags, instantiates a level prefab (the selected level
 * in single-player, otherwise a random one of the first five) and sets the HUD buttons for the
 * mode. Start places the player bus and, outside single-player, one opponent at named marker
 * objects, sets the skybox and starts two repeating traffic spawners. The shield popup, help panel
 * and countdown are chained by Invoke timers, and the countdown's end enables the controls and the
 * opponent's AI. ChineseInGame then rewrites RCCCanvas labels by hierarchy path and hides a set of
 * buttons.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene-level controller; other scripts reach it through the static Obj set in Awake, so one
/// instance per loaded scene is expected.
/// </summary>
public class IngameManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; when a second instance wakes, it replaces the first as the reference that
	/// other scripts see.
	/// </summary>
	public static IngameManager Obj;
	/// <summary>
	/// Player bus prefabs, indexed in Start by UpgradePage.CurrentBusNo, so that index must be
	/// below the array length.
	/// </summary>
	public Transform[] ALLBUSES;
	/// <summary>
	/// Opponent prefabs; Start picks one at random, and only outside single-player.
	/// </summary>
	public Transform[] ALLAIBUSES;
	/// <summary>
	/// Traffic prefabs shared by both spawners: the start spawner cycles through all of them, the
	/// end spawner uses at most the first three.
	/// </summary>
	public Transform[] AllAiTraffic;
	/// <summary>
	/// Indexed by CurrentLevel - 1, so element 0 holds level 1; outside single-player only elements
	/// 0 to 4 are ever chosen.
	/// </summary>
	public GameObject[] AllLevels;
	public Transform _player;
	/// <summary>
	/// Read from the player's RCC_CarControllerV3 in Start and copied to the opponent's AI maximum
	/// speed; stays 0 if the bus lacks that component.
	/// </summary>
	float PlayerSpeed;
	public int DummyLvNO;
	/// <summary>
	/// Start reads indices 0 to 2, so at least three materials are needed.
	/// </summary>
	public Material[] SkyBox ;
	public GameObject CountDown ;
	public GameObject Help ;
	public GameObject pauseBtn;
	public GameObject BackBtn;
	public GameObject ShieldPopup;
	public GameObject BoosterBtn;
	public GameObject BoosterEffect;
	[HideInInspector]
	public Transform[] _ai = new Transform[3];
	public GameObject Controlls;
	public Image DamageBar;
	/// <summary>
	/// Start resets this to 100; CheckDamag reads it to decide when to show the resume page,
	/// independently of the fill value it is passed.
	/// </summary>
	public float DamageAmount = 100;
	/// <summary>
	/// Awake overwrites any Inspector value by looking up "AI_TRAFFIC_END" by name; null here stops
	/// the end spawner from placing cars.
	/// </summary>
	public GameObject EndTrafficPosi;
	/// <summary>
	/// Also overwritten in Awake by a name lookup; GenarateStartTraffic spawns nothing while it is
	/// null.
	/// </summary>
	public GameObject StartTrafficPosi;
	GameObject Waypoints_TRACK;
	/// <summary>
	/// Number of waypoints on "Waypoints_TRACK", counted once in Start.
	/// </summary>
	int WaypontCount;
	GameObject _level;
	/// <summary>
	/// Static, so it outlives a scene load; Awake clears it so a new race starts without a shield.
	/// </summary>
	public static bool isShieldActivated;
	/// <summary>
	/// Guards the first-level help panel so it shows at most once per manager instance.
	/// </summary>
	bool isOnce;
	/// <summary>
	/// Waypoint index for the next start-traffic car; advances by 5 per spawn so cars sit five
	/// waypoints apart.
	/// </summary>
	int PoisIndex;
	/// <summary>
	/// Count of start-traffic cars spawned; spawning stops at 30.
	/// </summary>
	int MaxTraffic;
	/// <summary>
	/// Maximum speed for the next end-traffic car; drops by 10 per car, giving 80, 70 and 60 for
	/// the three cars.
	/// </summary>
	int	EndSpeed = 80;
	/// <summary>
	/// Number of end-traffic cars spawned; GenarateEndTraffic cancels itself once this reaches 3.
	/// </summary>
	int EndTrafficIndex;
	/// <summary>
	/// Found lazily on the first GenarateStartTraffic tick and reused after that.
	/// </summary>
	RCC_AIWaypointsContainer waypointsContainer;
	/// <summary>
	/// Static, and indexes AllAiTraffic for the next start-traffic car; wraps to 0 when it passes
	/// the array's end.
	/// </summary>
	public static int StartTrafficIndex = 0;
	GameObject GameFinish;


	/// <summary>
	/// Runs before Start, so the level instance exists before Start searches the scene for player,
	/// AI and waypoint markers.
	/// </summary>
	void Awake ()
	{
		// Published first, so the statics reset below and any later lookup see this scene's
		// manager.
		Obj = this;
		// These static result flags survive scene loads; clearing them here keeps a new race from
		// inheriting the last race's outcome.
		LevelCompletePage.IsAiFirst = false;
		LevelCompletePage.IsFromLevelCom = false;
		LevelCompletePage.IsPlayerFirst = false;
		BoosterEffect.SetActive(false);
		LevelFailPage.isTimeUP = false;
		isShieldActivated = false;
		BoosterBtn.SetActive(false);
		// Single-player shows the pause button and keeps the controls; the other mode shows a back
		// button, hides the controls and damage bar and relies on the countdown to re-enable the
		// controls.
		if (Menu.isSinglePlayer) {
			BackBtn.SetActive (false);
			pauseBtn.SetActive(true);
			// Uses CurrentLevel as is, so it must be between 1 and AllLevels.Length; level 3
			// instantiates AllLevels[2].
			_level = Instantiate (AllLevels [LevelSelectionPage.CurrentLevel - 1]);
			_level.SetActive (true);
		} else {
			pauseBtn.SetActive(false);
			BackBtn.SetActive (true);
			Controlls.SetActive (false);
			DamageBar.transform.parent.gameObject.SetActive (false);

			// Integer Random.Range excludes its upper bound, so this gives 0 to 4 and the level is
			// 1 to 5.
			LevelSelectionPage.CurrentLevel = Random.Range (0, 5) + 1;

			// A null slot in AllLevels leaves _level unset and the scene without a level instance.
			if (AllLevels [LevelSelectionPage.CurrentLevel - 1] != null) {	
				_level = Instantiate (AllLevels [LevelSelectionPage.CurrentLevel - 1]);
				_level.SetActive (true);
			}
		}
		StartTrafficIndex = Random.Range (0, 7);
		CountDown.SetActive (false);
		// GameObject.Find only sees active objects and returns null when none matches; both
		// spawners check these for null before using them.
		EndTrafficPosi = GameObject.Find ("AI_TRAFFIC_END");
		StartTrafficPosi = GameObject.Find ("AI_Traffic");
		if (Menu.isSinglePlayer) {
			StartTrafficIndex = Random.Range (0, 4);
		}

		Debug.Log ("IngameManager----------" + gameObject.name);
    }

	/// <summary>
	/// Only hides the popup, so every path through Start that calls it leaves the shield popup
	/// closed and unpauses the game.
	/// </summary>
	void ShowShieldPage()
	{
		HideShiedPoup ();		
	}

	/// <summary>
	/// Unpauses through UIManager and closes the popup, and on the first level in single-player it
	/// also starts the one-time help display.
	/// </summary>
	public void HideShiedPoup()
	{
		UIManager.Obj.isGamePaused = false;
		ShieldPopup.SetActive (false);
		// isOnce is set before showing help, so a later call (for example from ActivatedShield or
		// the ad callback) does not show it again.
		if (LevelSelectionPage.CurrentLevel == 1 && Menu.isSinglePlayer && !isOnce) {
			isOnce = true;
			Help.SetActive(true);	
			// The help panel stays up for 5 seconds; HideHelp closes it, and in single-player that
			// is all HideHelp does.
			Invoke ("HideHelp", 5);
		}
	}

	/// <summary>
	/// Turns the shield on for a fixed 5 seconds: the booster button is hidden so it can't be
	/// pressed again while active, and the player's CheckTrigger, if present, shows its shield
	/// effect.
	/// </summary>
	public void ActivatedShield()
	{
		HideShiedPoup ();
		isShieldActivated = true;
		BoosterBtn.SetActive (false);
		BoosterEffect.SetActive (true);
		if (_player.GetComponent<CheckTrigger>())
		_player.GetComponent<CheckTrigger> ().ShowShieldEffect ();
		// DeActivateShield undoes each step above: it clears the flag, hides the booster effect
		// and asks CheckTrigger to hide the shield effect.
		Invoke ("DeActivateShield", 5f);
	}

	void DeActivateShield()
	{
		// Also clears the pause flag, as HideShiedPoup does.
		UIManager.Obj.isGamePaused = false;
		isShieldActivated = false;
		BoosterEffect.SetActive (false);
		if (_player.GetComponent<CheckTrigger>())
		_player.GetComponent<CheckTrigger> ().HideShieldEffect ();
	}

	/// <summary>
	/// Offers the shield for a rewarded video: on success the booster button appears so
	/// ActivatedShield can be triggered, and either way the popup closes. When AdManager.instance
	/// is missing nothing happens and the popup stays.
	/// </summary>
	public void StartWithShield()
	{
		if (AdManager.instance)
		{
			// The callback's bool is the ad result; only true unlocks the booster button.
			AdManager.instance.ShowRewardVideoWithCallback( result =>
				{
					if (result)
					{
						BoosterBtn.SetActive(true);
						HideShiedPoup();
					}
					else
					{
						HideShiedPoup();
					}
				});
		}
	}

	/// <summary>
	/// Outside single-player this starts the race countdown, which Start calls directly; in
	/// single-player it only hides the help panel after its 5 seconds.
	/// </summary>
	void HideHelp()
	{
		Help.SetActive(false);
		if (!Menu.isSinglePlayer) {
			CountDown.SetActive (true);
			// HideCountDown runs 5 seconds later and hands control to the player and the opponent.
			Invoke ("HideCountDown", 5f);
		}
	}

	/// <summary>
	/// Ends the countdown: re-enables the controls hidden in Awake and, outside single-player,
	/// turns on the opponent's AI controller that Start created disabled.
	/// </summary>
	void HideCountDown()
	{
		Controlls.SetActive (true);
		CountDown.SetActive (false);
		if (!Menu.isSinglePlayer) {
			// _ai[0] is filled only when Start found "AI_Posi_1", so this relies on that marker
			// being in the level.
			if (_ai [0].GetComponent<RCC_AICarController> ())
				_ai [0].GetComponent<RCC_AICarController> ().enabled = true;
		} 
	}


	/// <summary>
	/// Runs after Awake has instantiated the level, so the named markers looked up here can come
	/// from the level instance.
	/// </summary>
	void Start ()
	{
		DamageAmount = 100;
		EndTrafficIndex = 0;
		// Resets the start spawner to the first traffic prefab before its first tick at 0.5 s.
		StartTrafficIndex = 0;
		// "Player_posi" is a spawn marker: its renderer is hidden and the player bus takes its
		// position, but not its rotation, so the bus keeps the prefab's rotation.
		if (GameObject.Find ("Player_posi")) {
			
			if (GameObject.Find ("Player_posi").GetComponent<Renderer> ()) {
				GameObject.Find ("Player_posi").GetComponent<Renderer> ().enabled = false;
			}
			_player = Instantiate (ALLBUSES [UpgradePage.CurrentBusNo]);
			_player.gameObject.SetActive (true);
			_player.position = GameObject.Find ("Player_posi").transform.position;
			// The player's top speed is read here so the opponent created below can be given the
			// same maximum speed.
			if (_player.GetComponent<RCC_CarControllerV3> ()) {
				PlayerSpeed = _player.GetComponent<RCC_CarControllerV3> ().maxspeed;
			}
			Debug.Log ("PlayerSpeed:===" + PlayerSpeed);

		}
		if (GameObject.Find ("Waypoints_TRACK")) {
			Waypoints_TRACK = GameObject.Find ("Waypoints_TRACK");
			// Assumes "Waypoints_TRACK" carries an RCC_AIWaypointsContainer; the count is cached
			// once.
			WaypontCount = Waypoints_TRACK.GetComponent<RCC_AIWaypointsContainer> ().waypoints.Count;
		}

		// Only outside single-player, and only when the level has an "AI_Posi_1" marker, is an
		// opponent bus created.
		if (!Menu.isSinglePlayer && GameObject.Find ("AI_Posi_1") != null) {


			// Integer Random.Range excludes the upper bound, so any of the ALLAIBUSES entries can
			// be picked, never an index past the end.
			_ai [0] = Instantiate (ALLAIBUSES [Random.Range (0, ALLAIBUSES.Length)]);
			_ai [0].gameObject.SetActive (true);
			_ai [0].position = GameObject.Find ("AI_Posi_1").transform.position;

			if (_ai [0].GetComponent<RCC_AICarController> ()) {
				_ai [0].GetComponent<RCC_AICarController> ().maximumSpeed = PlayerSpeed;
				// Starts disabled so the opponent waits for HideCountDown, which enables it when
				// the 5-second countdown ends.
				_ai [0].GetComponent<RCC_AICarController> ().enabled = false;
				Debug.Log ("AISpeed:===" + _ai [0].GetComponent<RCC_AICarController> ().maximumSpeed);
			}
			if (_ai [0].FindChild ("MyPosi")) {
				// Clears the opponent's "MyPosi" text so it shows nothing over the bus.
				_ai [0].FindChild ("MyPosi").GetComponent<TextMesh>().text = string.Empty;
			}
			// The marker is hidden the same way as "Player_posi".
			if (GameObject.Find ("AI_Posi_1").GetComponent<Renderer> ()) {
				GameObject.Find ("AI_Posi_1").GetComponent<Renderer> ().enabled = false;
			}

		}
		// Skyboxes rotate every three levels: levels 1, 4, 7, 10, 13 use SkyBox[0], 2, 5, 8, 11,
		// 14 use SkyBox[1] and 3, 6, 9, 12, 15 use SkyBox[2]; level 8 therefore gets SkyBox[1].
		// Levels above 15 keep whatever skybox is already set.
		if (LevelSelectionPage.CurrentLevel==1 || LevelSelectionPage.CurrentLevel==4 || LevelSelectionPage.CurrentLevel==7 || LevelSelectionPage.CurrentLevel==10 || LevelSelectionPage.CurrentLevel==13) {
			RenderSettings.skybox = SkyBox [0];
		}else if (LevelSelectionPage.CurrentLevel==2 || LevelSelectionPage.CurrentLevel==5 || LevelSelectionPage.CurrentLevel==8 || LevelSelectionPage.CurrentLevel==11 || LevelSelectionPage.CurrentLevel==14) {
			RenderSettings.skybox = SkyBox [1];
		}else if (LevelSelectionPage.CurrentLevel==3 || LevelSelectionPage.CurrentLevel==6 || LevelSelectionPage.CurrentLevel==9 || LevelSelectionPage.CurrentLevel==12 || LevelSelectionPage.CurrentLevel==15) {
			RenderSettings.skybox = SkyBox [2];
		}

		// Single-player always reaches ShowShieldPage, the first branch only on level 1; the other
		// mode goes straight to HideHelp, which starts the countdown.
		if (LevelSelectionPage.CurrentLevel==1 && Menu.isSinglePlayer && !isOnce) {
			ShowShieldPage ();
		} else if (!Menu.isSinglePlayer) {
			HideHelp ();
		}else if (Menu.isSinglePlayer) {
			ShowShieldPage ();
		}

		// Cached for traffic rotation. GenarateStartTraffic checks GameFinish before it turns a car.
		if (GameFinish == null && GameObject.FindWithTag ("Finish"))
		{
			GameFinish = GameObject.FindWithTag ("Finish");
		}
		// Both spawners first fire 0.5 s after Start and then every 0.5 s, each placing at most
		// one car per tick until it cancels itself.
		InvokeRepeating ("GenarateStartTraffic", 0.5f, 0.5f);
		InvokeRepeating ("GenarateEndTraffic", 0.5f, 0.5f);
		// Runs after the player bus is instantiated, so any canvas that arrives with it can be
		// found by GameObject.Find.
		ChineseInGame ();
	}

	/// <summary>
	/// Places start-traffic cars along the track: each tick it takes the next prefab from
	/// AllAiTraffic and puts it on the waypoint PoisIndex, then moves five waypoints on.
	/// </summary>
	void GenarateStartTraffic()
	{

		// FindObjectOfType returns the first active container it finds; the result is kept for
		// later ticks.
		if (!waypointsContainer) {
			waypointsContainer = FindObjectOfType(typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;
		}

		// Stops for good once 30 cars exist or either index passes the waypoint count. With 4
		// prefabs and 40 waypoints: cars at waypoints 0, 5, 10, 15, one tick to wrap the prefab
		// index, cars at 20, 25, 30, 35, then PoisIndex 40 ends it with 8 cars.
		if (MaxTraffic >= 30 || StartTrafficIndex>= waypointsContainer.waypoints.Count || PoisIndex >= waypointsContainer.waypoints.Count) {			
			CancelInvoke ("GenarateStartTraffic");
			return;
		}

		// When StartTrafficIndex has passed the last prefab, or StartTrafficPosi is null, this
		// tick spawns nothing and goes to the else branch.
		if (StartTrafficIndex <  AllAiTraffic.Length && StartTrafficPosi != null) {
			
			if (PoisIndex < waypointsContainer.waypoints.Count) {
				Transform TRAFFIC = Instantiate (AllAiTraffic [StartTrafficIndex]);
                TRAFFIC.gameObject.SetActive (true);
				// Only the position comes from the waypoint; the rotation is set below or left
				// from the prefab.
				TRAFFIC.position = waypointsContainer.waypoints [PoisIndex].transform.position;
                // Faces the car toward the finish; without one it keeps the prefab's rotation.
                if (GameFinish) TRAFFIC.LookAt (GameFinish.transform);
				// All three counters move together, so every spawn uses the next prefab, the next
				// slot five waypoints on, and one unit of the 30-car cap.
				StartTrafficIndex++;
				PoisIndex += 5;
				MaxTraffic++;
			}
		} else {
			// Wrapping takes a tick of its own, so after the last prefab there is a 0.5 s gap
			// before the first prefab is reused.
			StartTrafficIndex = 0;
		}
	}

	/// <summary>
	/// Places at most three cars at "AI_TRAFFIC_END", one per tick, using AllAiTraffic[0] to [2] in
	/// order, with each car slower than the one before.
	/// </summary>
	void GenarateEndTraffic()
	{
		// After three spawns the repeating call is cancelled, so this method then does no further
		// work.
		if (EndTrafficIndex >= 3) {			
			CancelInvoke ("GenarateEndTraffic");
			return;
		}
		// While EndTrafficPosi is null or the prefab index is past AllAiTraffic, a tick spawns
		// nothing and the index does not advance.
		if (EndTrafficPosi != null && EndTrafficIndex < AllAiTraffic.Length) {
			Transform TRAFFIC = Instantiate (AllAiTraffic [EndTrafficIndex]);
			if (TRAFFIC.GetComponent<SpeedController>()) {
				// The SpeedController is switched off on these cars, so only the AI controller's
				// maximum speed below limits them.
				TRAFFIC.GetComponent<SpeedController> ().enabled = false;
			}
			if (TRAFFIC.GetComponent<RCC_AICarController>()) {
				TRAFFIC.GetComponent<RCC_AICarController> ().maximumSpeed = EndSpeed;
			}
			// Drops even when a car has no AI controller, so the third car always gets 60 whatever
			// the first two had.
			EndSpeed -= 10;
			TRAFFIC.gameObject.SetActive (true);
			TRAFFIC.position = EndTrafficPosi.transform.position;
			// Unlike start traffic, these cars take both position and rotation from the marker.
			TRAFFIC.rotation = EndTrafficPosi.transform.rotation;
			EndTrafficIndex++;
			Debug.Log ("EndTrafficIndex:==" + EndTrafficIndex);
		}
	}

	/// <summary>
	/// Amount goes straight to the bar's fill, which Image.fillAmount keeps within 0 to 1; the
	/// resume page decision uses the DamageAmount field instead.
	/// </summary>
	public void CheckDamag(float Amount)
	{
		DamageBar.fillAmount = Amount;
		// The page shows only once damage has run out and the level is neither failed nor
		// complete, so a finished race is not interrupted.
		if (DamageAmount <= 0 && !UIManager.Obj.IsLevelFail && !UIManager.Obj.IsLevelComplete) {
			UIManager.Obj.ShowResumePage ();
		}
	}

	public void Retry()
	{
		// Loads by scene name, so "Theme_1" must be in the build's scene list.
		SceneManager.LoadScene ("Theme_1");
	}

	public void Home()
	{
	}

	float CheckDistance(Transform startposi, Transform Finishposi)
	{
		return Vector3.Distance(startposi.position , Finishposi.position);
	}

	void Update()
	{
	}
	/// <summary>
	/// Rewrites labels under "RCCCanvas" to Chinese text and hides a set of buttons. Each element
	/// is reached with Transform.Find by a path relative to the canvas, which also matches inactive
	/// children; a renamed or moved node is skipped by its null check.
	/// </summary>
	public void ChineseInGame()
	{
		Debug.Log ("ChineseInGame-------------");
        // GameObject.Find only returns active objects, so the canvas must be active when Start
        // runs or none of this happens.
        GameObject rccCanvas = GameObject.Find("RCCCanvas");
        if (rccCanvas)
        {


            // 设置启动/停止按钮的文本
            Transform killEngine = rccCanvas.transform.Find("Dashboard/Start/Kill Engine Button/Text");
            if (killEngine)
            {
                // Pattern used below: find the Text node by path, and if it exists replace its
                // string; each GetComponent<Text>() assumes the node has a Text component.
                killEngine.gameObject.GetComponent<Text>().text = "启动/停止";
            }

            // 设置 D 档的文本
            Transform gearD = rccCanvas.transform.Find("Controller Buttons/Gear/D");
            if (gearD)
            {
                gearD.gameObject.GetComponent<Text>().text = "D档";
            }

            // 设置 R 档的文本
            Transform gearR = rccCanvas.transform.Find("Controller Buttons/Gear/R");
            if (gearR)
            {
                gearR.gameObject.GetComponent<Text>().text = "R档";
            }

            // 设置 N档 的文本
            Transform gearN = rccCanvas.transform.Find("Controller Buttons/Gear/D (1)");
            if (gearN)
            {
                gearN.gameObject.GetComponent<Text>().text = "N档";
            }

            // 设置 常用选项 的文本
            Transform options1 = rccCanvas.transform.Find("Top Buttons/Options Button/Text");
            if (options1)
            {
                options1.gameObject.GetComponent<Text>().text = "常用选项";
            }

            // 设置 特定选项 的文本
            Transform options2 = rccCanvas.transform.Find("Top Buttons/Customizer Button/Text");

            if (options2)
            {
                options2.gameObject.GetComponent<Text>().text = "特定选项";
            }

            // 选择车辆和移动控制器 的文本
            Transform chooseVehicle = rccCanvas.transform.Find("Options Panel");
            // Walks only the direct children of "Options Panel" and relabels any whose text
            // mentions the vehicle or mobile choice.
            if (chooseVehicle)
            {
                int childCount4 = chooseVehicle.childCount;
                for (int c1 = 0; c1 < childCount4; c1++)
                {
                    Text txt4 = chooseVehicle.GetChild(c1).gameObject.GetComponent<Text>();
                    if (txt4)
                    {
                        if (txt4.text.Contains("Vehicle"))
                        {
                            txt4.text = "选择车辆";
                        }

                        // Runs on the possibly already replaced text, so a label holding both
                        // words ends with the first replacement, since the new string no longer
                        // contains "Mobile".
                        if (txt4.text.Contains("Mobile"))
                        {
                            txt4.text = "选择移动控制器";
                        }
                    }
                }
            }


            // 安全装置
            Transform abs = rccCanvas.transform.Find("Options Panel/ABS Button/Text");
            if (abs)
            {
                abs.gameObject.GetComponent<Text>().text = "安全装置";
            }

            // 选项A
            Transform spawn = rccCanvas.transform.Find("Options Panel/Spawn/Text");
            if (spawn)
            {
                spawn.gameObject.GetComponent<Text>().text = "选项A";
            }


            // 减速
            Transform gearDown = rccCanvas.transform.Find("Gear Down/Text");
            if (gearDown)
            {
                gearDown.gameObject.GetComponent<Text>().text = "减速";
            }

            // 保存
            Transform save = rccCanvas.transform.Find("Customization Panel/Save/Text");
            if (save)
            {
                save.gameObject.GetComponent<Text>().text = "保存数据";
            }

            // 加载
            Transform load = rccCanvas.transform.Find("Customization Panel/Load/Text");
            if (load)
            {
                load.gameObject.GetComponent<Text>().text = "加载数据";
            }

            // 前轮的倾角
            Transform wheel1 = rccCanvas.transform.Find("Customization Panel/Wheels/Front Camber/Text");
            if (wheel1)
            {
                wheel1.gameObject.GetComponent<Text>().text = "前轮外倾";
            }

            // 后轮的倾角
            Transform wheel2 = rccCanvas.transform.Find("Customization Panel/Wheels/Rear Camber/Text");
            if (wheel2)
            {
                wheel2.gameObject.GetComponent<Text>().text = "后轮外倾角";
            }

            // 前悬架
            Transform wheel3 = rccCanvas.transform.Find("Customization Panel/Wheels/Front Suspensions/Text");
            if (wheel3)
            {
                wheel3.gameObject.GetComponent<Text>().text = "前悬挂";
            }

            // 后悬架
            Transform wheel4 = rccCanvas.transform.Find("Customization Panel/Wheels/Rear Suspensions/Text");
            if (wheel4)
            {
                wheel4.gameObject.GetComponent<Text>().text = "后悬挂";
            }

            // 前悬架弹簧力
            Transform wheel5 = rccCanvas.transform.Find("Customization Panel/Wheels/Front Suspension Spring Force/Text");
            if (wheel5)
            {
                wheel5.gameObject.GetComponent<Text>().text = "前悬挂弹簧力";
            }
            // 前悬架弹簧防潮
            Transform wheel6 = rccCanvas.transform.Find("Customization Panel/Wheels/Front Suspensions Spring Damp/Text");
            if (wheel6)
            {
                wheel6.gameObject.GetComponent<Text>().text = "前悬架弹簧受潮";
            }

            // 后悬架弹簧阻力
            Transform wheel7 = rccCanvas.transform.Find("Customization Panel/Wheels/Rear Suspension Spring Force/Text");
            if (wheel7)
            {
                wheel7.gameObject.GetComponent<Text>().text = "后悬挂弹簧力";
            }

            // 后悬架弹簧阻尼
            Transform wheel8 = rccCanvas.transform.Find("Customization Panel/Wheels/Rear Suspension Spring Damp/Text");
            if (wheel8)
            {
                wheel8.gameObject.GetComponent<Text>().text = "后悬挂弹簧阻尼";
            }

            // 改变轮子的方向
            Transform wheel9 = rccCanvas.transform.Find("Customization Panel/Wheels/Change Wheels/Text");
            if (wheel9)
            {
                wheel9.gameObject.GetComponent<Text>().text = "改变方向";
            }

            // 轮子
            Transform wheel10 = rccCanvas.transform.Find("Customization Panel/Wheels/Text");
            if (wheel10)
            {
                wheel10.gameObject.GetComponent<Text>().text = "车轮";
            }

            // 轮子
            Transform wheel11 = rccCanvas.transform.Find("Customization Panel/Wheels/Text (1)");
            if (wheel11)
            {
                wheel11.gameObject.GetComponent<Text>().text = "弧面= -3f到3f 悬架距离= .01f到1f。弹簧力= 10000f ~ 100000f |||弹簧阻尼器= 1000f ~ 10000f";
            }
            // SH 装置
            Transform sh1 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/ABS Button/Text");
            if (sh1)
            {
                sh1.gameObject.GetComponent<Text>().text = "安全装置";
            }

            Transform sh2 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/SH Button/Text");
            if (sh2)
            {
                sh2.gameObject.GetComponent<Text>().text = "SH装置";
            }

            Transform sh3 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/ESP Button/Text");
            if (sh3)
            {
                sh3.gameObject.GetComponent<Text>().text = "电子稳定系统";
            }


            // 转向
            Transform steering1 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/Steering Helper Slider/Text");
            if (steering1)
            {
                steering1.gameObject.GetComponent<Text>().text = "转向辅助";
            }
            Transform steering2 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/Steering Sensitivity/Label");
            if (steering2)
            {
                steering2.gameObject.GetComponent<Text>().text = "汽车转向灵敏度";
            }
            Transform steering4 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/Counter Steering/Label");
            if (steering4)
            {
                steering4.gameObject.GetComponent<Text>().text = "转向计数器";
            }
            Transform steering5 = rccCanvas.transform.Find("Customization Panel/Steering Asistances/Text");
            if (steering5)
            {
                steering5.gameObject.GetComponent<Text>().text = "转向援助";
            }

            // 染料颜色
            Transform color11 = rccCanvas.transform.Find("Customization Panel/Colors/Toggle Smokes/Label");
            if (color11)
            {
                color11.gameObject.GetComponent<Text>().text = "防烟雾";
            }
            Transform color12 = rccCanvas.transform.Find("Customization Panel/Colors/Toggle Flames/Label");
            if (color12)
            {
                color12.gameObject.GetComponent<Text>().text = "防火";
            }
            Transform color13 = rccCanvas.transform.Find("Customization Panel/Colors/Smoke Color Button/Label");
            if (color13)
            {
                color13.gameObject.GetComponent<Text>().text = "轮烟雾的颜色";
            }
            Transform color14 = rccCanvas.transform.Find("Customization Panel/Colors/Headlight Color Button/Label");
            if (color14)
            {
                color14.gameObject.GetComponent<Text>().text = "头灯的颜色";
            }
            Transform color16 = rccCanvas.transform.Find("Customization Panel/Colors/Smoke Color Picker/Close/Text");
            if (color16)
            {
                color16.gameObject.GetComponent<Text>().text = "关闭";
            }
            Transform color17 = rccCanvas.transform.Find("Customization Panel/Colors/Headlight Color Picker/Close/Text");
            if (color17)
            {
                color17.gameObject.GetComponent<Text>().text = "关闭";
            }


            // 配置
            Transform configuration1 = rccCanvas.transform.Find("Customization Panel/Configurations/Text");
            if (configuration1)
            {
                configuration1.gameObject.GetComponent<Text>().text = "配置";
            }
            Transform configuration2 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Speed/Placeholder");
            if (configuration2)
            {
                configuration2.gameObject.GetComponent<Text>().text = "最大速度";
            }
            Transform configuration3 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Speed/Text (1)");
            if (configuration3)
            {
                configuration3.gameObject.GetComponent<Text>().text = "10 - 300";
            }
            Transform configuration6 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Speed/Placeholder (1)");
            if (configuration6)
            {
                configuration6.gameObject.GetComponent<Text>().text = "最大速度";
            }
            Transform configuration7 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Brake/Placeholder");
            if (configuration7)
            {
                configuration7.gameObject.GetComponent<Text>().text = "最大制动";
            }
            Transform configuration8 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Brake/Text (1)");
            if (configuration8)
            {
                configuration8.gameObject.GetComponent<Text>().text = "0 - 50000";
            }
            Transform configuration9 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Brake/Placeholder (2)");
            if (configuration9)
            {
                configuration9.gameObject.GetComponent<Text>().text = "最大制动";
            }
            Transform configuration10 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Torque/Placeholder");
            if (configuration10)
            {
                configuration10.gameObject.GetComponent<Text>().text = "最大转矩";
            }
            Transform configuration11 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Torque/Text (1)");
            if (configuration11)
            {
                configuration11.gameObject.GetComponent<Text>().text = "500-50000";
            }
            Transform configuration14 = rccCanvas.transform.Find("Customization Panel/Configurations/Maximum Torque/Placeholder (1)");
            if (configuration14)
            {
                configuration14.gameObject.GetComponent<Text>().text = "最大转矩";
            }
            Transform configuration15 = rccCanvas.transform.Find("Customization Panel/Configurations/Gear Shifting Threshold/Text");
            if (configuration15)
            {
                configuration15.gameObject.GetComponent<Text>().text = "齿轮变速阈值";
            }
            Transform configuration16 = rccCanvas.transform.Find("Customization Panel/Configurations/Gear Shifting Threshold/Text (1)");
            if (configuration16)
            {
                configuration16.gameObject.GetComponent<Text>().text = "5f - .95f";
            }
            Transform configuration17 = rccCanvas.transform.Find("Customization Panel/Configurations/Clutch Threshold/Text");
            if (configuration17)
            {
                configuration17.gameObject.GetComponent<Text>().text = "离合器阈值";
            }
            Transform configuration18 = rccCanvas.transform.Find("Customization Panel/Configurations/Clutch Threshold/Text (1)");
            if (configuration18)
            {
                configuration18.gameObject.GetComponent<Text>().text = "1f - .9f";
            }
            Transform configuration19 = rccCanvas.transform.Find("Customization Panel/Configurations/Drivetrain Mode/Label");
            if (configuration19)
            {
                configuration19.gameObject.GetComponent<Text>().text = "后轮驱动";
            }
            Transform configuration20 = rccCanvas.transform.Find("Customization Panel/Configurations/Drivetrain Mode/Template/Viewport/Content/Item/Item Label");
            if (configuration20)
            {
                configuration20.gameObject.GetComponent<Text>().text = "A";
            }
            Transform configuration21 = rccCanvas.transform.Find("Customization Panel/Configurations/Repair Button/Text");
            if (configuration21)
            {
                configuration21.gameObject.GetComponent<Text>().text = "修复";
            }
            Transform configuration22 = rccCanvas.transform.Find("Customization Panel/Configurations/NOS/Label");
            if (configuration22)
            {
                configuration22.gameObject.GetComponent<Text>().text = "氮气加速系统";
            }
            Transform configuration23 = rccCanvas.transform.Find("Customization Panel/Configurations/Turbo/Label");
            if (configuration23)
            {
                configuration23.gameObject.GetComponent<Text>().text = "涡轮动力";
            }
            Transform configuration24 = rccCanvas.transform.Find("Customization Panel/Configurations/Exhaust Flame/Label");
            if (configuration24)
            {
                configuration24.gameObject.GetComponent<Text>().text = "排气的火焰";
            }
            Transform configuration25 = rccCanvas.transform.Find("Customization Panel/Configurations/Rev Limiter/Label");
            if (configuration25)
            {
                configuration25.gameObject.GetComponent<Text>().text = "转速限制器";
            }
            Transform configuration26 = rccCanvas.transform.Find("Customization Panel/Configurations/Clutch Margin At 1st Gear/Label");
            if (configuration26)
            {
                configuration26.gameObject.GetComponent<Text>().text = "1档离合器";
            }
            Transform configuration27 = rccCanvas.transform.Find("Customization Panel/Configurations/Transmission/Label");
            if (configuration27)
            {
                configuration27.gameObject.GetComponent<Text>().text = "汽车变速器";
            }
            Transform customization1 = rccCanvas.transform.Find("Customization Panel/Wheels Button/Text");
            if (customization1)
            {
                customization1.gameObject.GetComponent<Text>().text = "车轮";
            }
            Transform customization3 = rccCanvas.transform.Find("Customization Panel/Steering Asistances Button/Text");
            if (customization3)
            {
                customization3.gameObject.GetComponent<Text>().text = "转向辅助";
            }
            Transform customization4 = rccCanvas.transform.Find("Customization Panel/Colors Button/Text");
            if (customization4)
            {
                customization4.gameObject.GetComponent<Text>().text = "颜色";
            }
            Transform customization5 = rccCanvas.transform.Find("Customization Panel/Colors/Text");
            if (customization5)
            {
                customization5.gameObject.GetComponent<Text>().text = "颜色";
            }
            Transform customization6 = rccCanvas.transform.Find("Customization Panel/Configurations Button/Text");
            if (customization6)
            {
                customization6.gameObject.GetComponent<Text>().text = "配置";
            }
            Transform customization8 = rccCanvas.transform.Find("Customization Panel/Drive/Text");
            if (customization8)
            {
                customization8.gameObject.GetComponent<Text>().text = "行驶";
            }

            Transform color20 = rccCanvas.transform.Find("Dashboard Color Picker/Close/Text");
            if (color20)
            {
                color20.gameObject.GetComponent<Text>().text = "关闭";
            }

            // 帮助
            Transform help1 = rccCanvas.transform.Find("HELP/STEERING");
            if (help1)
            {
                help1.gameObject.GetComponent<Text>().text = "驾驶";
            }
            Transform help2 = rccCanvas.transform.Find("HELP/CAMERA");
            if (help2)
            {
                help2.gameObject.GetComponent<Text>().text = "视角";
            }
            Transform help3 = rccCanvas.transform.Find("HELP/CHANGE STEERING");
            if (help3)
            {
                help3.gameObject.GetComponent<Text>().text = "转向";
            }
            Transform help4 = rccCanvas.transform.Find("HELP/BREAK");
            if (help4)
            {
                help4.gameObject.GetComponent<Text>().text = "刹车";
            }
            Transform help5 = rccCanvas.transform.Find("HELP/ACCELARATION");
            if (help5)
            {
                help5.gameObject.GetComponent<Text>().text = "加速";
            }
            Transform help6 = rccCanvas.transform.Find("HELP/TIMER");
            if (help6)
            {
                help6.gameObject.GetComponent<Text>().text = "计时";
            }
            Transform help7 = rccCanvas.transform.Find("HELP/DAMAGE BAR");
            if (help7)
            {
                help7.gameObject.GetComponent<Text>().text = "血量";
            }
            Transform help8 = rccCanvas.transform.Find("HELP/SPEED METER");
            if (help8)
            {
                help8.gameObject.GetComponent<Text>().text = "计速仪";
            }

            // 数数
            Transform count1 = rccCanvas.transform.Find("Count Down/Go!");
            if (count1)
            {
                count1.gameObject.GetComponent<Text>().text = "开始!";
            }

            // 暂停
            Transform pausePage1 =  rccCanvas.transform.Find("PAUSE PAGE");
            // The page title is matched by a child name containing "TITTLE" rather than by exact
            // path, so every matching direct child of the pause page gets the title.
            if (pausePage1)
            {
                int childCount5 = pausePage1.childCount;
                for (int c1 = 0; c1 < childCount5; c1++)
                {
                    Transform child = pausePage1.GetChild(c1);
                    if (child.gameObject.name.Contains("TITTLE"))
                    {
                        Text txt5 = child.gameObject.GetComponent<Text>();
                        if (txt5)
                        {
                            txt5.text = "暂停";
                        }
                    }
                }
            }

            Transform home = rccCanvas.transform.Find("PAUSE PAGE/HOME/Text");
            if (home)
            {
                home.gameObject.GetComponent<Text>().text = "菜单";
            }

            Transform retry = rccCanvas.transform.Find("PAUSE PAGE/RETRY/Text");
            if (retry)
            {
                retry.gameObject.GetComponent<Text>().text = "重新开始";
            }

            Transform pausePage2 = rccCanvas.transform.Find("PAUSE PAGE/CONTINUE/Text");
            if (pausePage2)
            {
                pausePage2.gameObject.GetComponent<Text>().text = "继续";
            }

            Transform noAds = rccCanvas.transform.Find("PAUSE PAGE/NOADS");
            if (noAds)
            {
                // Hide pattern used for all unwanted buttons below: the node is moved far off its
                // parent (1000 on each axis) and then deactivated, so it stays out of view even if
                // something turns it back on.
                noAds.transform.localPosition = Vector3.one * 1000;
                noAds.gameObject.SetActive(false);
            }

            Transform moreCoins = rccCanvas.transform.Find("PAUSE PAGE/MORE COINS");
            if (moreCoins)
            {
                moreCoins.transform.localPosition = Vector3.one * 1000;
                moreCoins.gameObject.SetActive(false);
            }

            // 完成
            Transform levelComplete = rccCanvas.transform.Find("LevelComplete");
            if (levelComplete)
            {
                // Same title rule as the pause page: each direct child of "LevelComplete" whose
                // name contains "TITTLE" gets the completion title.
                int childCount = levelComplete.childCount;
                for (int i = 0; i < childCount; i++)
                {
                    var child = levelComplete.GetChild(i);
                    if (child.gameObject.name.Contains("TITTLE"))
                    {
                        Text txt = child.gameObject.GetComponent<Text>();
                        if (txt)
                        {
                            txt.text = "完成";
                        }
                    }
                }
            }

            Transform levelComplete1 = rccCanvas.transform.Find("LevelComplete/UPGRADE/Text");
            if (levelComplete1)
            {
                levelComplete1.gameObject.GetComponent<Text>().text = "升级";
            }
            Transform levelComplete2 = rccCanvas.transform.Find("LevelComplete/SHARE");
            if (levelComplete2)
            {
                levelComplete2.transform.localPosition = Vector3.one * 1000;
                levelComplete2.gameObject.SetActive(false);
            }

            Transform levelComplete3 = rccCanvas.transform.Find("LevelComplete/NEXT RACE/Text");
            if (levelComplete3)
            {
                levelComplete3.gameObject.GetComponent<Text>().text = "下一关";
            }
            Transform levelComplete4 = rccCanvas.transform.Find("LevelComplete/UNLOCK ALL BUSES");
            if (levelComplete4)
            {
                levelComplete4.transform.localPosition = Vector3.one * 1000;
                levelComplete4.gameObject.SetActive(false);

            }
            Transform levelComplete5 = rccCanvas.transform.Find("LevelComplete/STRIP_1/Text");
            if (levelComplete5)
            {
                levelComplete5.gameObject.GetComponent<Text>().text = "得分";
            }
            Transform levelComplete6 = rccCanvas.transform.Find("LevelComplete/STRIP_2/Text");
            if (levelComplete6)
            {
                levelComplete6.gameObject.GetComponent<Text>().text = "金币奖励";
            }
            Transform levelComplete7 = rccCanvas.transform.Find("LevelComplete/STRIP_3/Text");
            if (levelComplete7)
            {
                levelComplete7.gameObject.GetComponent<Text>().text = "比赛奖励";
            }
            Transform levelComplete8 = rccCanvas.transform.Find("LevelComplete/NEXT RACE");
            if (levelComplete8)
            {
                // Places "NEXT RACE" relative to the "STRIP_3" label found above: if that label
                // sits at (x, y, z), the button moves to (x + 100, y - 260, z). It relies on
                // levelComplete7 having been found.
                levelComplete8.transform.localPosition = levelComplete7.transform.localPosition + new Vector3(100, -260, 0);
            }

            Transform levelComplete9 = rccCanvas.transform.Find("LevelComplete/WatchVideo");
            if (levelComplete9)
            {
                levelComplete9.transform.localPosition = Vector3.one * 1000;
                levelComplete9.gameObject.SetActive(false);
            }

            Transform levelComplete10 = rccCanvas.transform.Find("LevelComplete/ShareNow");
            if (levelComplete10)
            {
                levelComplete10.transform.localPosition = Vector3.one * 1000;
                levelComplete10.gameObject.SetActive(false);
            }

            Transform levelComplete11 = rccCanvas.transform.Find("LevelComplete/WATCH VIDEO");
            if (levelComplete11)
            {
                levelComplete11.transform.localPosition = Vector3.one * 1000;
                levelComplete11.gameObject.SetActive(false);
            }

            // 失败
            Transform levelFail1 = rccCanvas.transform.Find("LevelFail");
            if (levelFail1)
            {
                // Same title rule applied to the direct children of "LevelFail".
                int childCount2 = levelFail1.childCount;
                for (int c1 = 0; c1 < childCount2; c1++)
                {
                    Transform child = levelFail1.GetChild(c1);
                    if (child.gameObject.name.Contains("TITTLE"))
                    {
                        Text txt2 = child.gameObject.GetComponent<Text>();
                        if (txt2)
                        {
                            txt2.text = "失败";
                        }
                    }
                }
            }
            Transform levelFail2 = rccCanvas.transform.Find("LevelFail/RETRY/Text");
            if (levelFail2)
            {
                levelFail2.gameObject.GetComponent<Text>().text = "重新开始";
            }
            Transform levelFail3 = rccCanvas.transform.Find("LevelFail/UPGRADE/Text");
            if (levelFail3)
            {
                levelFail3.gameObject.GetComponent<Text>().text = "升级";
            }
            Transform levelFail4 = rccCanvas.transform.Find("LevelFail/SHARE");
            if (levelFail4)
            {
                levelFail4.transform.localPosition = Vector3.one * 1000;
                levelFail4.gameObject.SetActive(false);
            }
            Transform levelFail5 = rccCanvas.transform.Find("LevelFail/UNLOCK ALL LEVELS");
            if (levelFail5)
            {
                levelFail5.transform.localPosition = Vector3.one * 1000;
                levelFail5.gameObject.SetActive(false);
            }
            Transform levelFail6 = rccCanvas.transform.Find("LevelFail/ShareNow");
            if (levelFail6)
            {
                levelFail6.transform.localPosition = Vector3.one * 1000;
                levelFail6.gameObject.SetActive(false);
            }
            Transform levelFail7 = rccCanvas.transform.Find("LevelFail/MoreGames");
            if (levelFail7)
            {
                levelFail7.transform.localPosition = Vector3.one * 1000;
                levelFail7.gameObject.SetActive(false);
            }
            Transform levelFail8 = rccCanvas.transform.Find("LevelFail/popupAdForEveryPage");
            if (levelFail8)
            {
                levelFail8.transform.localPosition = Vector3.one * 1000;
                levelFail8.gameObject.SetActive(false);     
            }
            Transform levelFail9 = rccCanvas.transform.Find("LevelFail/GiftBtn");
            if (levelFail9)
            {
                levelFail9.transform.localPosition = Vector3.one * 1000;
                levelFail9.gameObject.SetActive(false);
            }
            Transform levelFail10 = rccCanvas.transform.Find("LevelFail/WatchVideo");
            if (levelFail10)
            {
                levelFail10.transform.localPosition = Vector3.one * 1000;
                levelFail10.gameObject.SetActive(false);
            }
            Transform levelFail11 = rccCanvas.transform.Find("LevelFail/STRIP_1/Text");
            if (levelFail11)
            {
                levelFail11.gameObject.GetComponent<Text>().text = "得分";
            }
            Transform levelFail12 = rccCanvas.transform.Find("LevelFail/STRIP_2/Text");
            if (levelFail12)
            {
                levelFail12.gameObject.GetComponent<Text>().text = "金币奖励";
            }
            Transform levelFail13 = rccCanvas.transform.Find("LevelFail/STRIP_3/Text");
            if (levelFail13)
            {
                levelFail13.gameObject.GetComponent<Text>().text = "比赛奖励";
            }
            Transform levelFail14 = rccCanvas.transform.Find("LevelFail/Position_Text (1)");
            if (levelFail14)
            {
                levelFail14.gameObject.GetComponent<Text>().text = "职位";
            }
            Transform levelFail15 = rccCanvas.transform.Find("LevelFail/UNLOCK ALL LEVELS POPUP");
            if (levelFail15)
            {
                levelFail15.transform.localPosition = Vector3.one * 1000;
                levelFail15.gameObject.SetActive(false);
            }
            Transform levelFail16 = rccCanvas.transform.Find("LevelFail/WATCH VIDEO");
            if (levelFail16)
            {
                levelFail16.transform.localPosition = Vector3.one * 1000;
                levelFail16.gameObject.SetActive(false);            
            }

            // 词语
            Transform load1 = rccCanvas.transform.Find("Loaing/Text");
            if (load1)
            {
                load1.gameObject.GetComponent<Text>().text = "加载中...";
            }

            Transform qut1 = rccCanvas.transform.Find("QUIT PAGE/TITTLE");
            if (qut1)
            {
                qut1.gameObject.GetComponent<Text>().text = "是否退出游戏？";
            }

            Transform qut2 = rccCanvas.transform.Find("QUIT PAGE/YES/Text");
            if (qut2)
            {
                qut2.gameObject.GetComponent<Text>().text = "是";
            }

            Transform qut3 = rccCanvas.transform.Find("QUIT PAGE/NO/Text");
            if (qut3)
            {
                qut3.gameObject.GetComponent<Text>().text = "否";
            }

            Transform resume1 = rccCanvas.transform.Find("RESUME/Text");
            if (resume1)
            {
                resume1.gameObject.GetComponent<Text>().text = "点击继续";
            }

            //金币

            Transform coins1 = rccCanvas.transform.Find("PAUSE PAGE/TotalCoins_Strip/PlusImg");
            // The plus icons on each coin strip are hidden with the same move-then-deactivate
            // pattern.
            if (coins1)
            {
                coins1.transform.localPosition = Vector3.one * 1000;
                coins1.gameObject.SetActive(false);
            }

            Transform coins2 = rccCanvas.transform.Find("level_complete/TotalCoins_Strip/PlusImg/2222");
            if (coins2)
            {
                coins2.transform.localPosition = Vector3.one * 1000;
                coins2.gameObject.SetActive(false);
                
            }

            Transform coins3 = rccCanvas.transform.Find("LevelFail/TotalCoins_Strip/PlusImg/2222222");
            if (coins3)
            {
                coins3.transform.localPosition = Vector3.one * 1000;
                coins3.gameObject.SetActive(false);
            }

            Transform coins4 = rccCanvas.transform.Find("QUIT PAGE/TotalCoins_Strip/PlusImg");
            if (coins4)
            {
                coins4.transform.localPosition = Vector3.one * 1000;
                coins4.gameObject.SetActive(false);

            }

            Transform coins5 = rccCanvas.transform.Find("Storepage/TotalCoins_Strip/PlusImg");
            if (coins5)
            {
                coins5.transform.localPosition = Vector3.one * 1000;
                coins5.gameObject.SetActive(false);
            }
            
            #region PC端
            // Called last, after every label and hide step above has been applied to the canvas,
            // and only when the canvas was found.
            WFSDKMgr.Instance.GetAllchild(rccCanvas.transform);
            #endregion

        }
	}
	/// <summary>
	/// Loads the "Menu" scene by name, so it must also be in the build's scene list.
	/// </summary>
	public void Home222222()
	{  Debug.Log ("homeee--------------------------------------");
		SceneManager.LoadScene
		("Menu");
	}}
