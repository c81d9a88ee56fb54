/*
 * Mutes or unmutes all game audio from the saved sound flag each time the object is enabled.
 */
using UnityEngine;

public class AudioListenerCheck : MonoBehaviour {

	void OnEnable () {
		if(StaticVAriables.sv_bsound)
		AudioListener.volume = 1;
		else
		AudioListener.volume = 0;
	}
}
