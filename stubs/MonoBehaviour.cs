// Stand-in for Unity's MonoBehaviour: Invoke, print, and the frame that the host runs.
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)> ();

		// Calls the method once that much scaled time has passed.
		public void Invoke (string methodName, float time)
		{
			invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		// The host's frame: scaled time moves on, the key is down for this frame alone, Update runs
		// on the components of the active objects, then the Invokes now due.
		public static void RunFrame (float seconds, KeyCode key)
		{
			Time.time += seconds * Time.timeScale;
			Input.down = key;
			foreach (GameObject go in GameObject.all.ToArray ())
				if (go.activeInHierarchy)
					go.BroadcastMessage ("Update", SendMessageOptions.DontRequireReceiver);
			foreach (var call in invokes.ToArray ())
				if (call.at <= Time.time) {
					invokes.Remove (call);
					call.target.Receive (call.method);
				}
			Input.down = KeyCode.None;
		}
	}
}
