// Engine stand-in (not Unity): the player loop that the start drives. It loads scenes, runs
// frames at a fixed step (Start before a script's first Update) and fires Invokes on game time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of game time in one frame, before Time.timeScale.</summary>
		public const float Step = 0.02f;

		/// <summary>What each scene holds: the start adds a builder under the scene's name.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingScene;
		static bool loading;
		static double time;

		/// <summary>The loaded scene's objects, active or not, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed); } }

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
		{
			invokes.Add(new Invocation { target = target, method = method, due = time + delay, rate = rate });
		}

		/// <summary>Awake (the first time) and OnEnable, unless the scene is still being made.</summary>
		internal static void Wake(MonoBehaviour m)
		{
			if (loading) return;
			if (!m.awoken)
			{
				m.awoken = true;
				m.Call("Awake");
			}
			if (m.enabled) m.Call("OnEnable");
		}

		/// <summary>Activates or deactivates an object and its active children.</summary>
		internal static void Walk(Transform t, bool enable)
		{
			if (loading) return;
			foreach (MonoBehaviour m in t.gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				if (enable) Wake(m);
				else if (m.awoken && m.enabled) m.Call("OnDisable");
			}
			foreach (Transform child in t.children.ToList())
				if (child.gameObject.activeSelf) Walk(child, enable);
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.enabled && m.awoken);
		}

		static bool Runs(MonoBehaviour m) { return m && m.enabled && m.gameObject.activeInHierarchy; }

		/// <summary>One frame: a pending scene load, Starts, Updates, then the Invokes that are due.</summary>
		public static void Frame()
		{
			if (pendingScene != null) Load();
			time += Time.deltaTime;
			List<MonoBehaviour> starting;
			while ((starting = Running().Where(m => !m.started).ToList()).Count > 0)
				foreach (MonoBehaviour m in starting)
					if (Runs(m) && !m.started)
					{
						m.started = true;
						m.Call("Start");
					}
			foreach (MonoBehaviour m in Running().Where(m => m.started).ToList())
				if (Runs(m)) m.Call("Update");
			// A tenth of a millisecond of slack keeps the sum of frame steps from missing a due time.
			foreach (Invocation i in invokes.Where(i => i.due <= time + 1e-4).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (!i.target || i.rate < 0) invokes.Remove(i);
				else i.due += i.rate;
				if (i.target) i.target.Call(i.method);
			}
		}

		/// <summary>
		/// The old objects get OnDisable and are destroyed with their Invokes; the new scene is made,
		/// then every active object gets Awake and OnEnable.
		/// </summary>
		static void Load()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject root in Objects.Where(g => g.transform.parent == null && g.activeSelf).ToList())
				Walk(root.transform, false);
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			loading = true;
			Application.loadedLevelName = scene;
			try { Scenes[scene](); }
			finally { loading = false; }
			foreach (GameObject g in objects.ToList())
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
					if (!m.awoken && g.activeInHierarchy) Wake(m);
		}
	}
}
