// Stand-in for Unity's Vector3, as plain data.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
	}
}
