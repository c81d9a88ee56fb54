// Engine stand-in (not Unity): the UI components, scene loading and the event-system namespace.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;
		public Sprite sprite;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the next frame.</summary>
		public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>The game names this namespace only; no input events are dispatched.</summary>
	public class EventSystem : MonoBehaviour { }
}
