using UnityEngine;

/// <summary>
/// Loading panel; Open and Close only toggle its GameObject.
/// </summary>
public class LoadingPage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}
}
