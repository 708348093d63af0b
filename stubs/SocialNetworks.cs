// Stand-in for the share service: nothing is posted; what would be shared is logged.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url)
	{
		Debug.Log ("Share: " + title + ", " + url);
	}
}
