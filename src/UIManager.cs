/*
 * Runs the in-game UI. It tracks the level outcome with flags that keep the win and fail pages
 * from both opening. It also counts down a per-level time limit in single-player mode, shows it as
 * mm:ss, and opens the fail page at zero. Before the complete, fail and pause pages open, it calls
 * the fullVideo method on the current Android activity. It also swaps the steering control between
 * two layouts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager Obj;

    public LevelCompletePage _levelComplete;
    public LevelFailPage _levelfial;
    public PausePage _pausepage;
    public StorePage _storepage;
    public LoadingPage _loadingpage;
    public ResumePage _resumepage;
    public IngamQuitPage _QuitPage;

    [HideInInspector]
    public bool IsLevelFail;
    [HideInInspector]
    public bool IsLevelComplete;
    [HideInInspector]
    public bool isGamePaused;
    [HideInInspector]
    public bool isAiReached;


    /// <summary>
    /// Seconds allowed per level, indexed by CurrentLevel - 1. Level 2 therefore gets 80 seconds.
    /// </summary>
    float[] LevelTimer = { 120, 80, 80, 120, 110, 100, 110, 120, 130, 180, 180, 180, 180, 180, 180 };
    public static float GameTimer;
    int min;
    int sec;
	public Text GameplayTimer;

	/// <summary>
	/// Static, so the chosen control layout survives scene reloads. It only takes the values 2 and
	/// 0.
	/// </summary>
	static int SteerIndex = 2;
	public Image Steer;
	public Sprite SteerImg;
	public Sprite ArrowIMg;

    void Awake()
    {
        Obj = this;
    }

   

    void Start()
    {
        IsLevelFail = false;
        IsLevelComplete = false;
        isGamePaused = false;
        isAiReached = false;

        GameTimer = LevelTimer[LevelSelectionPage.CurrentLevel - 1];
        LevelFailPage.isTimeUP = false;

        if (!Menu.isSinglePlayer)
        {
            // The timer's parent is hidden in multiplayer, and Update also skips the countdown
            // there.
            GameplayTimer.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            GameplayTimer.transform.parent.gameObject.SetActive(true);
        }

    }

    void Update()
    {
        // The countdown stops while paused, after a win or fail, or once time is up.
        if (GameTimer > 0 && Menu.isSinglePlayer && !IsLevelFail && !IsLevelComplete && !isGamePaused && !LevelFailPage.isTimeUP)
        {
            GameTimer -= Time.deltaTime;
            // The remaining time is rounded up before splitting. A remaining 79.3 seconds becomes
            // 80 and shows as 01:20.
            min = Mathf.CeilToInt(GameTimer) / 60;
            sec = Mathf.CeilToInt(GameTimer) % 60;
            GameplayTimer.text = string.Empty + min.ToString("00") + ":" + sec.ToString("00");
            // Rounding up means the display reads 00:00 only once GameTimer has reached zero or
            // dropped just below it. isTimeUP then stops later ticks.
            if (min == 0 && sec == 0)
            {
                LevelFailPage.isTimeUP = true;
                ShowResumePage();
            }
        }

    }


    public void ShowLevelComplete()
    {
        // A fail that has already been shown blocks the win page, and the flag set below blocks a
        // later fail.
        if (!IsLevelFail)
        {
			AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call<string> ("fullVideo",0);

            IsLevelComplete = true;
            _levelComplete.Open();
        }

    }

    public void ShowLevelFail()
    {

        if (!IsLevelComplete)
        {
			AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call<string> ("fullVideo",0);

			IsLevelFail = true;
            _levelfial.Open();
        }
    }

    public void ShowPausePage()
    {
        Debug.Log("ShowPausePage---------------");
		AndroidJavaObject jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call<string> ("fullVideo",0);


		_pausepage.Open();
    }

    public void ShowStorePage()
    {
        _storepage.Open();
    }

    public void ShowLoadingPage()
    {
        _loadingpage.Open();
    }

    public void ShowResumePage()
    {
		// Time running out goes through here, so it opens the fail page rather than the resume
		// page.
		ShowLevelFail ();
    }

    public void ShowQuitPage()
    {
        _QuitPage.Open();
    }

	public void ShowResumePage222()
	{
		Obj.isGamePaused = true;
		// Setting timeScale to 0 freezes deltaTime-based gameplay, and the flag stops the
		// countdown.
		Time.timeScale = 0;
		_resumepage.Open();
	}

    public void ShowPausePage22222(){
        Debug.Log("ShowPausePage22222-----------------------------");
        _pausepage.Open();
    }

	public void ChangeSteer()
	{
		// Toggles between layouts. Index 0 shows SteerImg and index 2 shows ArrowIMg.
		if(SteerIndex == 2){
			SteerIndex = 0;
			Steer.sprite = SteerImg;
		} 
		else if(SteerIndex == 0){
			SteerIndex = 2;
			Steer.sprite = ArrowIMg;
		}
		
		// The new layout index is passed on only when an RCC_MobileButtons instance exists.
		if(RCC_MobileButtons.Instance){
			RCC_MobileButtons.Instance.ChangeController(SteerIndex);
		}
		

	}
}
