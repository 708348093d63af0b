// Stand-in for Unity's SceneManager: LoadScene is the host's load, which starts the named scene of
// Application.scenes from no objects; the host then makes the scene's objects.
using System;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			int index = Array.IndexOf (Application.scenes, sceneName);
			if (index < 0)
				throw new ArgumentException ("no scene " + sceneName + " in the build");
			Application.loadedLevel = index;
			Application.requestedLevel = null;
			GameObject.all.Clear ();
			MonoBehaviour.invokes.Clear ();
		}
	}
}
