// Stand-in for Unity's Quaternion, as plain data.
namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;
	}
}
