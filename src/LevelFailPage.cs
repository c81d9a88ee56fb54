using UnityEngine;

/// <summary>
/// Result page of a lost race.
/// </summary>
public class LevelFailPage : MonoBehaviour {

	/// <summary>
	/// Set when the race timer reaches 00:00.
	/// </summary>
	public static bool isTimeUP;

	public void Open ()
	{
		gameObject.SetActive (true);
		SoundManager.staticscript_soundMgr.LevelFail ();
	}
}
