/*
 * Keeps the last awoken instance in obj and shows lifePage when asked.
 */
using UnityEngine;

public class Buttonlives : MonoBehaviour
{
	public static Buttonlives obj;
	public GameObject lifePage;

	void Awake()
	{
		obj=this;
	}

	public void ShowLifepage()
	{
		lifePage.SetActive (true);
	}
}
