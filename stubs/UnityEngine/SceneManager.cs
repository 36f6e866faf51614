// Stand-in for Unity's SceneManager: a scene load empties the stand-in scene and keeps the name.
// Not the engine.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		static string _ActiveName;

		public static void LoadScene(string sceneName)
		{
			GameObject.Scene.Clear();
			_ActiveName = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = _ActiveName };
		}
	}
}
