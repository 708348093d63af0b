using UnityEngine;
using UnityEngine.UI;

public class DeadTrigger : MonoBehaviour
{
	public static DeadTrigger instance;
	// Ramps placed in this level; each level starts again from 0.
	public static int rampcount;
	public Text ramptext;
	public GameObject levelfailed;

	void Awake()
	{
		instance = this;
		rampcount = 0;
	}
}
