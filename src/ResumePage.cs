using UnityEngine;

/// <summary>
/// "Tap to continue" panel; UIManager.ShowResumePage222 stops time before opening it.
/// </summary>
public class ResumePage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
		Time.timeScale = 1;
		UIManager.Obj.isGamePaused = false;
	}
}
