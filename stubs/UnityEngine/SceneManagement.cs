// Stand-in for the Unity engine: scenes, UI, event-system types.
// A plain replacement written for this project. Scenes are not written: loading one clears the
// current scene's objects at the end of the frame and makes it the active one; the host builds its
// objects.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string path { get; internal set; }
		public int buildIndex => Array.IndexOf(SceneManager.scenesInBuild, path);
	}

	public static class SceneManager
	{
		// The build settings' scene list, by path: the host fills it.
		public static string[] scenesInBuild = new string[0];
		internal static Scene active;

		public static Scene GetActiveScene() => active;
		// Scenes load one at a time, so the only loaded scene is the active one.
		public static Scene GetSceneAt(int index) => active;

		public static void LoadScene(int sceneBuildIndex) => LoadScene(scenesInBuild[sceneBuildIndex]);

		public static void LoadScene(string sceneName)
		{
			var path = scenesInBuild.FirstOrDefault(p => p == sceneName || Path.GetFileNameWithoutExtension(p) == sceneName);
			if (path == null) Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
			else PlayerLoop.sceneToLoad = path;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public Image image;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData { }
}
