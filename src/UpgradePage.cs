/*
 * Runs the vehicle selection screen. The player browses a row of vehicle objects one at a time,
 * sees stat bars and a lock or price state, and either starts play with the chosen index or pays
 * to unlock it. Unlock state lives in PlayerPrefs under the keys in StoreManager.BikeUnlock, with
 * each value being "Unlock" or "Lock". ShowCurrentBus is the common refresh path after each index
 * change or unlock; it resets the vehicle's transform and then calls AssignLocks and
 * ChangeBusDetais. CurrentBusNo is static so the selected index outlives the scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpgradePage : MonoBehaviour {

	public static UpgradePage Obj;
	public LevelSelectionPage _levelselection;
	public Menu _menu;
	public static int CurrentBusNo;
	public GameObject[] AllBuses ;
	public GameObject LoadingPage;
	public GameObject UnlockAllBusesBtn;
	public GameObject Share;
	public GameObject CoinImg;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public  StorePage _storepage;
	public  MultiPlayerPage _multiplayerpage;
	public Image[] BusDetails ; 

	public Text PlayText ;

	GameObject LevelnumberObj;
	int CheckUnlockAllCount =0 ;
	/// <summary>
	/// Default unlock states used to seed PlayerPrefs the first time a key is missing. Only the
	/// first vehicle starts unlocked.
	/// </summary>
	private string[] BusUnlock = new string[]{ "Unlock","Lock","Lock","Lock" ,"Lock", "Lock","Lock","Lock","Lock" ,"Lock", "Lock","Lock"};
	int UnlockCount ;
	int CurrentIndex = 0;
	bool isclicked;
	/// <summary>
	/// Start positions cached in Awake so ShowCurrentBus can undo any offset left by an interrupted
	/// slide tween.
	/// </summary>
	Vector3[] BusesPosi = new Vector3[12];

	void Awake()
	{
		
		Obj = this;
		for(int i =0 ; i < AllBuses.Length;i++)
		{
			BusesPosi [i] = AllBuses [i].transform.position;
			Debug.Log ( i+"posi:="+BusesPosi [i]);
		}
		LoadingPage.SetActive(false);
	
	}
	void Start () {
		Share.SetActive (false);
	}
	void ShowCurrentBus()
	{
		for(int i =0 ; i < AllBuses.Length;i++)
		{
			AllBuses [i].SetActive (false);
		}
		// Stopping the tween before resetting the position keeps an unfinished MoveFrom from
		// moving the vehicle away from its cached spot again.
		iTween.Stop (AllBuses[CurrentIndex]);
		AllBuses[CurrentIndex].transform.position= BusesPosi[CurrentIndex];
		AllBuses[CurrentIndex].transform.eulerAngles = new Vector3(0,-142.918f,0);
		AllBuses [CurrentIndex].SetActive (true);
		AssignLocks ();
		ChangeBusDetais ();
	}
	/// <summary>
	/// Sets the four stat bars, in the order speed, handling, braking and bumping. Only indices 0
	/// to 6 have cases, so any other index keeps whatever the bars showed before.
	/// </summary>
	void ChangeBusDetais()
	{
		switch(CurrentIndex)
		{
		//chopper
		case 0:
			BusDetails[0].fillAmount = 0.4f;//speed
			BusDetails[1].fillAmount = 0.5f;//handling
			BusDetails[2].fillAmount = 0.8f;//baracking
			BusDetails[3].fillAmount = 0.3f;//bumping
			break;
		//mada
		case 1:
			BusDetails[0].fillAmount = 0.3f;
			BusDetails[1].fillAmount = 0.6f;
			BusDetails[2].fillAmount = 0.4f;
			BusDetails[3].fillAmount = 0.7f;
			break;
		//range
		case 2:
			BusDetails[0].fillAmount = 0.4f;
			BusDetails[1].fillAmount = 0.7f;
			BusDetails[2].fillAmount = 0.4f;
			BusDetails[3].fillAmount = 0.6f;
			break;
        //innova
		case 3:
			BusDetails[0].fillAmount = 0.6f;
			BusDetails[1].fillAmount = 0.4f;
			BusDetails[2].fillAmount = 0.7f;
			BusDetails[3].fillAmount = 0.85f;
			break;
		//BMW
		case 4:
			BusDetails[0].fillAmount = 0.4f;
			BusDetails[1].fillAmount = 0.7f;
			BusDetails[2].fillAmount = 0.5f;
			BusDetails[3].fillAmount = 0.7f;
			break;
		//Accord
		case 5:
			BusDetails[0].fillAmount = 0.7f;
			BusDetails[1].fillAmount = 0.6f;
			BusDetails[2].fillAmount = 0.3f;
			BusDetails[3].fillAmount = 0.8f;
			break;
			//swift
		case 6:
			BusDetails[0].fillAmount = 0.5f;
			BusDetails[1].fillAmount = 0.8f;
			BusDetails[2].fillAmount = 0.5f;
			BusDetails[3].fillAmount = 0.6f;
			break;
		}
	}
	public void Open()
	{
		gameObject.SetActive (true);
		// At index 0 there is nothing to the left, so the previous button is hidden.
		if(CurrentIndex <= 0)
		{
			PrevBtn.SetActive(false);
		}
		isclicked = false;
		AllBuses [CurrentIndex].SetActive (true);
		AssignLocks ();
		ChangeBusDetais ();
		SoundManager.staticscript_soundMgr.LevelSelectionPage ();
		if(AdManager.instance)
		{
			AdManager.instance.RunActions (AdManager.PageType.Upgrade, LevelSelectionPage.CurrentLevel, 0);
		}
	}
	public void Close()
	{
		gameObject.SetActive (false);
	}
	public void SelectBus()
	{
		// Already unlocked: the index is recorded in CurrentBusNo, and the game either loads the
		// single-player scene or opens the multiplayer page.
		if(PlayerPrefs.GetString(StoreManager.BikeUnlock[CurrentIndex]) =="Unlock")
		{
			CurrentBusNo = CurrentIndex;
			if(Menu.isSinglePlayer)
			{
				LoadingPage.SetActive(true);
				SceneManager.LoadScene ("Theme_1");

			}else
			{
				_multiplayerpage.Open ();
			}
			Close ();
		}
		else
		{
			// The coin check also deducts the cost when it passes. If the player cannot pay, the
			// unlock-all purchase flow is started instead.
			if(StoreManager.CHECK_AND_DEDUCTCOINS(StoreManager.BikeCost[CurrentIndex]))
			{

				PlayerPrefs.SetString(StoreManager.BikeUnlock[CurrentIndex],"Unlock");
				ShowCurrentBus();
			}
			else
			{
				UnlockAllBuses();
			}
		}
	}
	/// <summary>
	/// Missing keys get the default state, and existing ones are copied back into BusUnlock. The
	/// unlock-all button is hidden once every key reads "Unlock". An unlocked vehicle hides the
	/// price button and coin icon, while a locked one shows its StoreManager.BikeCost price. A
	/// value other than these two leaves the button as it was.
	/// </summary>
	public void AssignLocks()
	{
		UnlockCount = 0;
		for(int i =0 ; i <StoreManager.BikeUnlock.Length ;i++)
		{
			if(!PlayerPrefs.HasKey(StoreManager.BikeUnlock[i]))
			{
				PlayerPrefs.SetString(StoreManager.BikeUnlock[i],BusUnlock[i]);

			}else
			{
				BusUnlock[i] = PlayerPrefs.GetString(StoreManager.BikeUnlock[i]);
			}
			if(PlayerPrefs.GetString(StoreManager.BikeUnlock[i]) =="Unlock")
			{
				UnlockCount ++;
			}
		}
		if(UnlockCount >= StoreManager.BikeUnlock.Length)
		{
			UnlockAllBusesBtn.SetActive(false);
		}
		Debug.Log("s-------------------------"+CurrentIndex);
		Debug.Log("sdsdsds-----------"+StoreManager.BikeUnlock[CurrentIndex]);
		Debug.Log("ppp-------------------------"+PlayerPrefs.GetString(StoreManager.BikeUnlock[CurrentIndex]));
		Debug.Log("name -------"+PlayText.transform.parent .gameObject.name);
		if(PlayerPrefs.GetString(StoreManager.BikeUnlock[CurrentIndex]) == "Unlock")
		{
			Share.SetActive(false);
			PlayText.text  = "开始";
			PlayText.transform.parent.gameObject.SetActive(false);
			CoinImg.SetActive(false);
		}
		else if(PlayerPrefs.GetString(StoreManager.BikeUnlock[CurrentIndex]) == "Lock")
		{
			if((CurrentIndex == 2) ||(CurrentIndex == 4))
			{
				Share.SetActive(false);
				PlayText.transform.parent.gameObject.SetActive(true);
				CoinImg.SetActive(true);
					PlayText.text = StoreManager.BikeCost[CurrentIndex] +"";
			}
			else
			{
				Share.SetActive(false);
				PlayText.transform.parent.gameObject.SetActive(true);
				CoinImg.SetActive(true);
					PlayText.text = StoreManager.BikeCost[CurrentIndex] +"";
			}
		}
	}
	public void NextClick()
	{
		// Blocks repeated taps until EnableClick runs 0.5 s later, which is the same length as the
		// slide tween.
		if(isclicked)
		{
			return;
		}
		CurrentIndex ++;
		// Clamp example: with 7 vehicles, going next from index 5 gives 6, which is at least 6, so
		// the index stays at 6 and the next button hides.
		if(CurrentIndex >= AllBuses.Length-1)
		{
			CurrentIndex = AllBuses.Length-1;
			NextBtn.SetActive(false);
		}
		PrevBtn.SetActive(true);
		isclicked = true;
		ShowCurrentBus();
		iTween.Stop(AllBuses[CurrentIndex]);
		// MoveFrom starts the vehicle at local x = -1 and animates it back to the position that
		// ShowCurrentBus just restored.
		iTween.MoveFrom(AllBuses[CurrentIndex],iTween.Hash("x",-1,"time",0.5f,"islocal",true));
		Invoke("EnableClick",0.5f);

	}
	public void PrevClick()
	{
		if(isclicked)
		{
			return;
		}
		CurrentIndex --;
		if(CurrentIndex <= 0)
		{
			CurrentIndex = 0;
			PrevBtn.SetActive(false);

		}
		NextBtn.SetActive(true);
		isclicked = true;
		ShowCurrentBus();
		iTween.Stop(AllBuses[CurrentIndex]);
		iTween.MoveFrom(AllBuses[CurrentIndex],iTween.Hash("x",1,"time",0.5f,"islocal",true));
		Invoke("EnableClick",0.5f);
	}
	void EnableClick()
	{
		isclicked = false;
	}
	/// <summary>
	/// Back navigation goes to level selection in single-player mode or to the main menu otherwise.
	/// </summary>
	public void OpenLevelselection()
	{
		if(Menu.isSinglePlayer)
		{
			_levelselection.Open();
		}else
		{
			_menu.Open();
		}
		Close();

	}
	public void UnlockAllBuses()
	{
	if(AdManager.instance)
	{

		AdManager.instance.BuyItem(1,true, null);
	}
	}
	/// <summary>
	/// Only writes the PlayerPrefs values; an open page shows the change only after the next
	/// AssignLocks call.
	/// </summary>
	public static void UNLOCK_ALL_BUSES()
	{
		
			for(int i =0 ; i <StoreManager.BikeUnlock.Length ;i++)
			{
				PlayerPrefs.SetString(StoreManager.BikeUnlock[i] ,"Unlock");
			}

	}
	public void ShareToUnlock()
	{
		// The unlock is scheduled for 3 seconds later whether or not the share call happens or
		// succeeds.
		Invoke("UnlockBus",3);
		if(AdManager.instance)
		{
			AdManager.instance.FacebookShare(0);
		}
	}
	void UnlockBus()
	{
		PlayerPrefs.SetString(StoreManager.BikeUnlock[CurrentIndex] ,"Unlock");
		ShowCurrentBus();
	}

	public void OpenStorePage()
	{
		
		WFSDKMgr.Instance.AddScore(2000);
    
	}
	// Update is called once per frame
	void Update () {
		
	}
}
