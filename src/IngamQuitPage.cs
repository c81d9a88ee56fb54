using UnityEngine;

/// <summary>
/// In-race quit panel; Open and Close only toggle its GameObject.
/// </summary>
public class IngamQuitPage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}
}
