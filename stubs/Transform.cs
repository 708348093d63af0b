// Stand-in for Unity's Transform: where an object stands, as plain data.
namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}
}
