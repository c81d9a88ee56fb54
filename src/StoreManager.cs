/*
 * Defines the PlayerPrefs keys and fixed price tables, and manages the saved coin balance through
 * static methods. Every coin read first seeds any missing coin and unlock keys. Writes go only
 * through the private setter, reached by adding coins or by a checked deduction.
 */
using UnityEngine;


public class StoreManager : MonoBehaviour {

	public StoreManager()
	{}


	public static string KEY_COINS = "STORECOINS";
    public static string LEVELS_UNLOCK = "LEVELSUNLOCK";
    public static string LEVELS_UNLOCK_MULTIPLAYER = "LEVELS_UNLOCK_MULTIPLAYER";
    public static string ISPLAYING_SOUND = "IsPlayingSound";
    /// <summary>
    /// Twelve entries, matching the twelve names in BikeUnlock position for position.
    /// </summary>
    public static int[] BikeCost = new int[]{0,5000,10000,15000,35000,65000,85000,100000,125000,150000,200000,250000};
    public static int[] StorePack = new int[]{5000,12500,35000,65000,110500};
    public static string[] BikeUnlock = new string[]{"Bike1","Bike2","Bike3","Bike4","Bike5","Bike6","Bike7","Bike8","Bike9","Bike10","Bike11","Bike12"};
    public static string isMute = "SoundStatus";

	/// <summary>
	/// Seeds coins at 0 and both unlock counts at 1 when missing, leaving existing values
	/// unchanged.
	/// </summary>
	private static void init()
	{
		if(!PlayerPrefs.HasKey(KEY_COINS))
		{
			PlayerPrefs.SetInt(KEY_COINS, 0);
		}
		if (!PlayerPrefs.HasKey (LEVELS_UNLOCK)) {
			PlayerPrefs.SetInt(LEVELS_UNLOCK, 1);
		}
        if (!PlayerPrefs.HasKey(LEVELS_UNLOCK_MULTIPLAYER))
        {
            PlayerPrefs.SetInt(LEVELS_UNLOCK_MULTIPLAYER, 1);
        }

	}

	public static void ADDCOINS(int coins)
	{
		SET_COINS(GET_COINS() + coins);
	}

	public static bool CHECK_AND_DEDUCTCOINS(int coins)
	{
		int temp = GET_COINS();
		// With 5000 coins, a cost of 3000 leaves 2000 and returns true. A cost of 6000 changes
		// nothing and returns false.
		if (coins <= temp) {
			temp = temp - coins;
			StoreManager.SET_COINS(temp);
			return true;
		}
		return false;
	}

	public static int  GET_COINS()
	{
		init();
		// init has already created the key, so the default of 1 is not returned.
		return PlayerPrefs.GetInt(KEY_COINS, 1);
	}

	static void SET_COINS(int coins)
	{
		PlayerPrefs.SetInt(KEY_COINS, coins);
	}

}
