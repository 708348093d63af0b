using UnityEngine;

public class BikeAnimation : MonoBehaviour
{
	public static BikeAnimation instance;
	// Set once the run has failed; Escape then no longer pauses.
	public bool isFailed;

	void Awake()
	{
		instance = this;
	}
}
