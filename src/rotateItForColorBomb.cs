/*
 * Awake starts looping ping-pong tweens that scale to 3.2 and fade from alpha 0.5 over one second.
 * While enabled and needRotation is set, Update turns the object val degrees about Z every frame.
 */
using UnityEngine;

public class rotateItForColorBomb : MonoBehaviour
{
	public bool needRotation;
	public float val = 0.2f;
	bool isEnabled;
	void Awake()
	{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", Vector3.one * 3.2f, "time", 1,"loopType",iTween.LoopType.pingPong));
		iTween.FadeFrom(this.gameObject, iTween.Hash("a", 0.5,"time", 1,"loopType",iTween.LoopType.pingPong));
	}

	void OnEnable()
	{
		isEnabled = true;
	}
	void OnDisable()
	{
		isEnabled = false;
	}
	void Update ()
	{
		if (this.gameObject && isEnabled && needRotation)
		{
			
			transform.Rotate(0,0,val);
		}
	}
}
