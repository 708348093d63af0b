// Stand-in for Unity's AudioSource: nothing is played; only its volume.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1;
	}
}
