using UnityEngine;

public class ramp : MonoBehaviour
{
	public static ramp instance;
	public GameObject rampPrefab;

	void Awake()
	{
		instance = this;
	}
	/// <summary>
	/// Places a ramp at this spawn point, ahead of the car, and counts it in DeadTrigger.rampcount,
	/// the count that GameManager.OnRampButtonClick caps.
	/// </summary>
	public void rampGenrator()
	{
		Instantiate (rampPrefab, transform.position, transform.rotation);
		DeadTrigger.rampcount++;
	}
}
