using UnityEngine;

/// <summary>
/// Settings panel with the sound toggle.
/// </summary>
public class SettingPage : MonoBehaviour {

	public void Open ()
	{
		gameObject.SetActive (true);
	}
	public void Close ()
	{
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Flips the sound and applies it at once, by AudioListenerCheck's rule; AudioListenerCheck
	/// applies it again in the next scene.
	/// </summary>
	public void ToggleSound ()
	{
		StaticVAriables.sv_bsound = !StaticVAriables.sv_bsound;
		AudioListener.volume = StaticVAriables.sv_bsound ? 1 : 0;
	}
}
