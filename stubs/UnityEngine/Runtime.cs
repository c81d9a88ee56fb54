// Engine stand-in (not Unity): time, input, screen, camera, sound, prefs, logging, scene names,
// placeholder art, colliders and the Android player (Call logs and returns the default).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Each frame counts as the engine's fixed step scaled by timeScale, whereas Unity measures
		/// the real frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public enum KeyCode { None, Z }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Holds what the start set for the current frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static KeyCode keyDown;
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1920 by 1080, whereas Unity reports the real display size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main { get { GameObject go = GameObject.FindWithTag("MainCamera"); return go ? go.GetComponent<Camera>() : null; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag, which stays true until Stop; in Unity it turns false when a
		/// non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	/// <summary>Blank placeholder art with a name.</summary>
	public class Material : Object
	{
		public Material(string name) { this.name = name; }
	}

	/// <summary>Blank placeholder art with a name.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Renderer : Behaviour { }
	public class MeshRenderer : Renderer { }
	/// <summary>No physics: the start reports contacts between enabled colliders.</summary>
	public class Collider : Behaviour { }
	public class Collision { }

	public class AndroidJavaObject
	{
		readonly string javaName;
		public AndroidJavaObject(string javaName) { this.javaName = javaName; }
		public T Call<T>(string methodName, params object[] args)
		{
			Debug.Log("Android " + javaName + "." + methodName + "(" + string.Join(", ", args) + ")");
			return default(T);
		}
		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(javaName + "." + fieldName) : default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}
