/*
 * Publishes the last awoken instance in obj, with its purchaseAlert page.
 */
using UnityEngine;

public class LFAnim : MonoBehaviour
{
	public static LFAnim obj;
	public GameObject purchaseAlert;

	void Awake()
	{
		obj=this;
	}
}
