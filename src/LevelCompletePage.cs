using UnityEngine;

/// <summary>
/// Result page of a won race. The statics say who reached Finish first in multiplayer.
/// </summary>
public class LevelCompletePage : MonoBehaviour {

	public static bool IsAiFirst;
	public static bool IsPlayerFirst;
	public static bool IsFromLevelCom;

	/// <summary>
	/// In single player the next level opens: the unlock count rises to CurrentLevel + 1, never
	/// lower than it was and never past 15.
	/// </summary>
	public void Open ()
	{
		gameObject.SetActive (true);
		SoundManager.staticscript_soundMgr.LevelWin ();
		if (Menu.isSinglePlayer && LevelSelectionPage.CurrentLevel < 15 && PlayerPrefs.GetInt (StoreManager.LEVELS_UNLOCK) <= LevelSelectionPage.CurrentLevel) {
			PlayerPrefs.SetInt (StoreManager.LEVELS_UNLOCK, LevelSelectionPage.CurrentLevel + 1);
		}
	}
}
