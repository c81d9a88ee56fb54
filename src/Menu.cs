/*
 * Runs the main menu. On load it shows a bottom banner ad and runs AdManager's menu-page actions.
 * Its buttons set the static isSinglePlayer flag, which LevelSelectionPage and UIManager read
 * later, before handing off to another page. Single-player and time-trial modes open level
 * selection and schedule an interstitial ad 0.3 seconds later. Multiplayer skips level selection
 * and goes straight to the upgrade page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Menu : MonoBehaviour {

    public static Menu Obj;
	public LevelSelectionPage _levelselectionpage;
	public UpgradePage _upgradepage;
    public StorePage _storepage;
    public SettingPage _settingpage;

    void Awake()
    {
        Debug.Log("MenuMenuMenu------" + gameObject.name);
        Obj = this;
        WFSDKMgr.Instance.ShowBanner(TouTiaoWF_SDK.BannerPos.BOTTOM);
    }


	void Start () {
        
		if (AdManager.instance) {

			// Passes the menu page type and the current level so AdManager can decide which
			// actions to run. It is skipped when no AdManager instance exists.
			AdManager.instance.RunActions (AdManager.PageType.Menu, LevelSelectionPage.CurrentLevel, 0);
		}
	}

	public void Open ()
	{
		gameObject.SetActive (true);
		SoundManager.staticscript_soundMgr.MenuMusic ();
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}
	public static bool isSinglePlayer = true;
	public void SinglePlayer ()
	{
        isSinglePlayer = true;
        _levelselectionpage.Open();
        // Invoke finds the method by its string name, so renaming ShowLevelSelectInnrAction would
        // silently stop the ad.
        Invoke("ShowLevelSelectInnrAction", 0.3f);
        Close();
	}
    public void TimeTrail()
    {
        isSinglePlayer = true;
        _levelselectionpage.Open();
        Invoke("ShowLevelSelectInnrAction", 0.3f);
        Close();
    }
    public void MultiPlayer ()
	{
        // Multiplayer bypasses level selection, leaving LevelSelectionPage.CurrentLevel at
        // whatever value it last held.
        isSinglePlayer = false;
		_upgradepage.Open ();
		Close ();
	}
	public void OpenStorePage()
	{
        _storepage.Open();
    }

	public void OpenSettingPage()
	{
		_settingpage.Open ();
		WFSDKMgr.Instance.ShowInteractionAD(3, "插屏_设置");
    }

    void Update()
    {
    }

    public void ShowLevelSelectInnrAction()
    {
        WFSDKMgr.Instance.ShowInteractionAD(2, "插屏_选择");
    }

}
