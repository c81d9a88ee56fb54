using UnityEngine;

/// <summary>
/// Pause panel. It holds the race timer through UIManager.isGamePaused, not Time.timeScale, because
/// Retry and Home load a scene from here and timeScale outlives a scene load.
/// </summary>
public class PausePage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
		UIManager.Obj.isGamePaused = true;
	}
	public void Close ()
	{
		gameObject.SetActive (false);
		UIManager.Obj.isGamePaused = false;
	}
}
