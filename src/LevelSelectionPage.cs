/*
 * Drives the level selection screen. It reads how many levels are unlocked from PlayerPrefs,
 * keeping one count per play mode and choosing between them by Menu.isSinglePlayer. It then shows
 * a lock or unlock marker on each level button and scrolls the level strip to the page holding the
 * newest unlocked level. Open refreshes the screen on every visit. The navigation methods move
 * between the menu, upgrade and store pages by opening the target page and deactivating this one.
 * Levels beyond the unlocked count lead to a purchase request through AdManager instead of
 * starting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelSelectionPage : MonoBehaviour {

	public static LevelSelectionPage Obj;
	public UpgradePage _upgradepage;
	/// <summary>
	/// One-based level number. UIManager reads it as CurrentLevel - 1 to index its timer table.
	/// </summary>
	public static int CurrentLevel = 2;
	public GameObject LevelsParent;
	int totallevels;
	int unlokedlevelcount;
	public Menu _menu;
	public GameObject UnlockAllLevelsBtn;
	public GameObject UnlockAllPopup;
	public StorePage _storepage;
	/// <summary>
	/// Static, so the count survives scene reloads. Open adds one per visit, and AssignLocks resets
	/// it to 0 once it reaches 5 while levels are still locked.
	/// </summary>
	static int LevelPageCount;

	GameObject LevelnumberObj;

	void Awake () { 
		Obj = this;
		// Only the single-player key is seeded here. This guarantees that level 1 reads as
		// unlocked before AssignLocks runs in Start.
		if (!PlayerPrefs.HasKey (StoreManager.LEVELS_UNLOCK)) {
			PlayerPrefs.SetInt (StoreManager.LEVELS_UNLOCK, 1);
		}
	}
	void Start ()
	{
		AssignLocks ();
	}

	public void CloseUnlockPopup()
	{
		UnlockAllPopup.SetActive (false);

	}

	public void AssignLocks()
	{
		totallevels = LevelsParent.transform.childCount;

	    // This check always uses the single-player count, whatever the mode. The mode-specific
	    // branch below can hide the button again.
	    if(PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK) < totallevels){

			if(LevelPageCount == 5){
				LevelPageCount = 0;
			}
				UnlockAllLevelsBtn.SetActive (true);
		}
	    

		if(Menu.isSinglePlayer)
		{
		
		unlokedlevelcount = PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK);
		 
		if(PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK) >= totallevels){
			UnlockAllLevelsBtn.SetActive(false);
			UnlockAllPopup.SetActive (false);
		  }
		}
		else
		{
			unlokedlevelcount = PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK_MULTIPLAYER);

			if(PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK_MULTIPLAYER) >= totallevels){
				UnlockAllLevelsBtn.SetActive(false);
			}
		}

		// Each child of LevelsParent is one level button. Its children are matched by name:
		// "Text", "Level_Unlock" and "Level_Lock". With an unlocked count of 3, buttons 0 to 2
		// show the unlocked marker and every later button shows the lock.
		for(int i = 0; i < totallevels; i++)
		{
			for(int j = 0; j < LevelsParent.transform.GetChild(i).childCount; j++)
			{
				LevelnumberObj = LevelsParent.transform.GetChild (i).GetChild (j).gameObject;
				if (LevelnumberObj.name == "Text") {
				// Labels each button with its one-based level number.
				LevelnumberObj.GetComponent<Text>().text = "关卡  "+(i+1);
				}
				if(Menu.isSinglePlayer)
				 {
					if(i < PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK))
					{
					    if (LevelnumberObj.name == "Level_Unlock")
						LevelnumberObj.SetActive (true);
    					if (LevelnumberObj.name == "Level_Lock")
						LevelnumberObj.SetActive (false);
					}
					else{
						 if (LevelnumberObj.name == "Level_Unlock")
					   	 LevelnumberObj.SetActive (false);

						if (LevelnumberObj.name == "Level_Lock")
						LevelnumberObj.SetActive (true);

						}
				 }
				else
				{
					if(i < PlayerPrefs.GetInt(StoreManager.LEVELS_UNLOCK_MULTIPLAYER))
					{
						if (LevelnumberObj.name == "Level_Unlock")
							LevelnumberObj.SetActive (true);
						if (LevelnumberObj.name == "Level_Lock")
							LevelnumberObj.SetActive (false);
					}
					else{
						if (LevelnumberObj.name == "Level_Unlock")
							LevelnumberObj.SetActive (false);

						if (LevelnumberObj.name == "Level_Lock")
							LevelnumberObj.SetActive (true);
							
					}
				}
					
				
			}
		}

		// The strip is paged in blocks of five levels. A count of 6 to 10 shifts it to x = -1212
		// and 11 to 15 shifts it to x = -2400. Any other count, including 16 or more, returns it
		// to x = 0.
		if(unlokedlevelcount> 5 && unlokedlevelcount < 11){
			LevelsParent.transform.localPosition = new Vector3 (-1212, LevelsParent.transform.localPosition.y, LevelsParent.transform.localPosition.z);
		} 
		else if(unlokedlevelcount> 10 && unlokedlevelcount <= 15){
			LevelsParent.transform.localPosition = new Vector3 (-2400, LevelsParent.transform.localPosition.y, LevelsParent.transform.localPosition.z);
		} else{
			LevelsParent.transform.localPosition = new Vector3 (0, LevelsParent.transform.localPosition.y, LevelsParent.transform.localPosition.z);
		}

		// Cleared so that only the next AssignLocks call sets the value again.
		unlokedlevelcount = 0;
	}

	public void Open ()
	{
		gameObject.SetActive (true);
		UnlockAllPopup.SetActive (false);
		AssignLocks ();
		SoundManager.staticscript_soundMgr.LevelSelectionPage ();
		LevelPageCount++;
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}
	public void OpenMenuPage()
	{
		_menu.Open ();
		Close ();
	}
	public void OpenUpgrade()
	{
		_upgradepage.Open ();
		Close ();

	}

    public void OpenStorePage()
    {
		Debug.Log("OpenStorePage-------------------------");
        // Logs the call and asks the SDK manager to add 2000 score. It does not open the store
        // page.
        WFSDKMgr.Instance.AddScore(2000);
    }
	public void SelectLevel(int Index)
	{
		// Index is one-based and is compared against the single-player count in either mode. With
		// 3 levels unlocked, Index 3 opens the upgrade page and Index 4 starts the unlock
		// purchase.
		if (PlayerPrefs.GetInt (StoreManager.LEVELS_UNLOCK) >= Index) 
		{
			CurrentLevel = Index;
			OpenUpgrade ();
		} 
		else {
			UnlockAllLevels ();}
	}
	public void UnlockAllLevels()
	{
		if (AdManager.instance) {
			// Requests the unlock-all item with RENT set and no failure callback. Nothing happens
			// when no AdManager instance exists.
			AdManager.instance.BuyItem (Item.UNLOCKALLLEVELS, RENT:true, FAILEDCALLBACK:null);
		}
	}
	
	public static void UNLOCK_ALL_LEVELS(){
		if (Menu.isSinglePlayer) {
			// Sets only the current mode's count, to 15, which AssignLocks then treats as every
			// level unlocked whenever the strip holds 15 or fewer levels.
			PlayerPrefs.SetInt (StoreManager.LEVELS_UNLOCK, 15);
		} else {
			PlayerPrefs.SetInt (StoreManager.LEVELS_UNLOCK_MULTIPLAYER, 15);
		}
	}
	void Update () {
	
	}
    public void OpenStorePage2222()
    {
        _storepage.Open();
    }
}
