using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Shown once a vehicle is chosen in multiplayer: the rival shuffle plays, then the race loads,
/// where IngameManager picks the level and the rival.
/// </summary>
public class MultiPlayerPage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
		SoundManager.staticscript_soundMgr.MultiShuffleSound ();
		Invoke ("LoadRace", 3f);
	}

	void LoadRace ()
	{
		SceneManager.LoadScene ("Theme_1");
	}
}
