// Stand-in for Unity's Camera: nothing is rendered; only whether it is enabled.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
