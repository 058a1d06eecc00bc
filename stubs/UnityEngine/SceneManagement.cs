// Stand-in for the Unity engine, which is not available here: scene loading over the scenes that
// the start registers with Engine.AddScene (their index is the order they were added in).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene comes in at the end of the frame; all but DontDestroyOnLoad objects go.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.RequestLoad(sceneName);
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			return Engine.RequestLoadAsync(sceneBuildIndex);
		}
	}
}
