// Stand-in for the Unity engine's UI, event system and scene manager, not a rebuild.

namespace UnityEngine.UI
{
	public class Slider : Component
	{
		public float value;
		/// The handler wired to the slider; the start calls it when the player slides.
		public System.Action onValueChanged;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 delta;
	}

	public interface IDragHandler
	{
		void OnDrag(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	/// A load takes effect on the next frame.
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Engine.next = sceneBuildIndex;
		public static void LoadScene(string sceneName) => Engine.next = Engine.scenes.FindIndex(s => s.name == sceneName);
		public static Scene GetActiveScene() => new Scene { name = Engine.scenes[Engine.scene].name, buildIndex = Engine.scene };
	}
}
