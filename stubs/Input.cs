// Stand-in for Unity's Input: the key that the host presses in a frame (MonoBehaviour.RunFrame).
namespace UnityEngine
{
	public static class Input
	{
		internal static KeyCode down;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == down;
		}
	}
}
