// Stand-in for Unity's UnityEngine.UI (Text, Image) and UnityEngine.SceneManagement.
namespace UnityEngine.UI{
	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
		public bool raycastTarget = true;
	}
}

namespace UnityEngine.SceneManagement{
	public static class SceneManager {
		// The scene the scripts asked for; the host builds it and clears this.
		public static string requestedScene;

		public static void LoadScene(string sceneName){
			requestedScene = sceneName;
		}
	}
}
