// Stand-in for Unity's GameObject: an object of the loaded scene with its components, and no
// hierarchy, so activeInHierarchy is its own active state.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		// Every object of the loaded scene, in the order it was made; SceneManager.LoadScene empties it.
		public static readonly List<GameObject> all = new List<GameObject> ();

		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public bool activeInHierarchy { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Calls the method, public or not, on each component that has it.
		public void BroadcastMessage (string methodName, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= c.Receive (methodName);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("BroadcastMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find (go => go.tag == tag);
		}
	}
}
