using UnityEngine;

public class ExitPage : MonoBehaviour
{
	public static ExitPage Obj;
	public GameObject exitPage;
	public GameObject invitePage;

	void Awake()
	{
		Obj=this;
	}

	// Shows the invite page without the exit page.
	public void ShowInviteOnly()
	{
		exitPage.SetActive (false);
		invitePage.SetActive (true);
	}
}
