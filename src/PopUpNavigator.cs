using UnityEngine;

/// <summary>
/// The in-game popups. Each page is a GameObject that the scene sets.
/// </summary>
public class PopUpNavigator : MonoBehaviour
{
	public static PopUpNavigator obj;
	public GameObject loadingFrndsTxt;
	public GameObject purchasePage;

	void Awake()
	{
		obj=this;
	}
}
