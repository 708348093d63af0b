/*
 * Awake stores this component in instance, so others reach carSeletion.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
	public static StoreManager instance;
	public GameObject carSeletion;

	void Awake()
	{
		instance = this;
	}
}
