/*
 * A static flag, next, readable without an instance and false until set.
 */
using UnityEngine;

public class sec : MonoBehaviour
{
	public static bool next;
}
