// Stand-in for Unity's scene manager. LoadScene is a host control: scenes are engine assets, so
// a load clears the scene's roots that DontDestroyOnLoad does not keep and names the new scene.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single }

	public struct Scene {
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager {
		static Scene active = new Scene { name = "Scene0", buildIndex = 0 };

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene() { return active; }

		public static void LoadScene(int buildIndex) {
			foreach (GameObject root in GameObject.roots.ToArray()) {
				if (!root.kept) root.Kill();
			}
			active = new Scene { name = "Scene" + buildIndex, buildIndex = buildIndex };
			sceneLoaded?.Invoke(active, LoadSceneMode.Single);
		}
	}
}
