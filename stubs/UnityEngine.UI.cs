// Stand-in for Unity's UI module (UnityEngine.UI) and scene manager (UnityEngine.SceneManagement):
// the members that the game's scripts call, keeping the state that they set.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public float fillAmount = 1f;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadSceneAsync(string sceneName) => Engine.Request(sceneName);
	}
}
