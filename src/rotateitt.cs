using UnityEngine;

public class rotateitt : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	// Update is called once per frame
	void Update ()
	{
		// Turns -2 degrees about Z every frame, so the spin speed depends on frame rate.
		transform.Rotate(0,0,-2);
	}
}
