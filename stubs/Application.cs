// Stand-in for Unity's Application: the loaded scene, and what the game asked of the host (a scene
// to load, to quit, a page to open), recorded or logged instead of done.
namespace UnityEngine
{
	public static class Application
	{
		// The build's scene list, which the host gives; a build index is a place in it.
		public static string[] scenes = new string[0];
		public static int loadedLevel;
		public static string requestedLevel;

		public static string loadedLevelName { get { return scenes [loadedLevel]; } }

		public static void LoadLevel (string name)
		{
			requestedLevel = name;
		}

		public static void LoadLevel (int index)
		{
			LoadLevel (scenes [index]);
		}

		public static void Quit ()
		{
			Debug.Log ("Application.Quit");
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("Application.OpenURL " + url);
		}
	}
}
