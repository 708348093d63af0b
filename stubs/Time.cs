// Stand-in for Unity's Time: the time scale and the scaled time that the host's frames advance.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
	}
}
