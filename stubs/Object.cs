// Stand-in for Unity's UnityEngine.Object: a name, and Instantiate for the ramp prefab.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}
}
