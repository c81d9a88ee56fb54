/*
 * Holds every music and effect AudioSource behind one static instance that other pages call into.
 * The first enabled instance claims the static slot, and it clears the slot only when that same
 * instance is disabled. Start picks background music from the loaded scene name. The paired
 * methods start one track and stop the one it replaces, such as menu and level selection music, or
 * in-game music and the win or fail sting.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource audio_menu;
	public AudioSource audio_btn;	
	public AudioSource audio_levelFail;
	public AudioSource audio_levelWin;
	public AudioSource audio_ingame;
	public AudioSource audio_levelSelection;
	public AudioSource audio_multi_shuffe;
	public static SoundManager staticscript_soundMgr;

	void OnEnable()
	{
		// A later instance leaves an existing registration in place.
		if(staticscript_soundMgr == null)
			staticscript_soundMgr = this;

	}
	void OnDisable ()
	{
		// Other pages call staticscript_soundMgr without a null check, so only the shared
		// instance clears it when disabled.
		if(staticscript_soundMgr == this)
			staticscript_soundMgr = null;
	}
	void Start () 
	{
		if(Application.loadedLevelName == "Menu" )
		{
			MenuMusic ();
			Debug.Log("KK_SOUND");
		}
		else if(Application.loadedLevelName == "Theme_1" )
		{
			InGameMusic ();
		}
		
	}
	
	public void MenuMusic()
	{
		Debug.Log("Musics"+AudioListener.volume);
		audio_menu.Play ();
		audio_levelSelection.Stop();
	}	
	public void InGameMusic()
	{
		// Plays only in the "Theme_1" scene, so calls from other scenes do nothing.
		if (Application.loadedLevelName == "Theme_1")
	   {
		audio_ingame.Play ();
	   }
	}
	public void ButtonSound()
	{
		audio_btn.Play ();
	}
	public void MultiShuffleSound()
	{
		audio_multi_shuffe.Play ();
	}
	public void LevelSelectionPage()
	{
	audio_levelSelection.Play ();
	audio_menu.Stop();
	}
	public void LevelWin()
	{
		audio_levelWin.Play ();
		audio_ingame.Stop ();
	}
	public void LevelFail()
	{
		audio_levelFail.Play ();
		audio_ingame.Stop ();
	}

}
