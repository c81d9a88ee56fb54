using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the console start's scenes from a clean state and reads what they show.</summary>
static class Play
{
	public static StringWriter Log;

	public static void Start(string scene, bool single = true, int level = 1)
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		AdManager.Paid = false;
		StaticVAriables.sv_bsound = true;
		Menu.isSinglePlayer = single;
		LevelSelectionPage.CurrentLevel = level;
		UpgradePage.CurrentBusNo = 0;
		Console.SetError(Log = new StringWriter());
		Program.Load(scene);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Program.Do(command);
	}

	/// <summary>"Root/child/child", inactive objects too.</summary>
	public static Transform At(string path)
	{
		string[] parts = path.Split('/', 2);
		Transform root = Engine.Objects.First(g => g.transform.parent == null && g.name == parts[0]).transform;
		return parts.Length == 1 ? root : root.Find(parts[1]);
	}

	public static bool Shown(string path) { return At(path).gameObject.activeInHierarchy; }
	public static string Text(string path) { return At(path).GetComponent<Text>().text; }
	public static float Fill(string path) { return At(path).GetComponent<Image>().fillAmount; }
	/// <summary>The upgrade page's four stat bars: speed, handling, braking, bumping.</summary>
	public static float[] Stats() { return new[] { Fill("Upgrade/Speed"), Fill("Upgrade/Handling"), Fill("Upgrade/Braking"), Fill("Upgrade/Bumping") }; }
	public static bool Playing(string sound) { return At("SoundManager/" + sound).GetComponent<AudioSource>().isPlaying; }
	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	public static int Count(string prefix) { return Engine.Objects.Count(g => g.activeInHierarchy && g.name.StartsWith(prefix) && g.name.EndsWith("(Clone)")); }
}
