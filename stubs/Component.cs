// Stand-in for Unity's Component: a part of one GameObject.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		// Calls this component's method of that name with no parameters, public or not, as Unity
		// calls Awake, Start, Update and messages; false when it has none.
		internal bool Receive (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
			return method != null;
		}
	}
}
