/*
 * On enable, picks a random tint from chooseColor and runs a coroutine that waits 0.1 s, then
 * grows the LineWave's walkAuto and lengh by 2 per step until walkAuto reaches 50, and hides the
 * wave. Starting from 0, that takes 25 steps. On disable, it stops tweens and resets scale and
 * alpha.
 */
using UnityEngine;
using System.Collections;

public class verticalAnimScript2 : MonoBehaviour {

	public SpriteRenderer renderer;
	public Color[] chooseColor;

	public LineWave myLinewave;
	public LineRenderer myRenderer;

	float timeToMOve;
	public GameObject objToMove;
	void OnEnable()
	{
		int index=Random.Range(0, chooseColor.Length);
		renderer.color = chooseColor [index];
		StartCoroutine (animate ());

	}

	void OnDisable()
	{
		init ();
	}

	void init () 
	{
		iTween.Stop (this.gameObject);
		iTween.ScaleTo (this.gameObject, iTween.Hash ("x", 3f, "y", 2.2f, "time", 0f,  "easetype", iTween.EaseType.linear));
		iTween.FadeTo(this.gameObject, iTween.Hash("alpha",1,"time" , 0.1f));
	}
	
	IEnumerator animate()
	{
		timeToMOve = 0.3f;
		yield return new WaitForSeconds (0.1f);
		while (myLinewave.walkAuto < 50f) 
		{
			myLinewave.walkAuto += 2;
			myLinewave.lengh += 2;
			// WaitForSeconds resumes at most once per frame, so each step effectively lasts a
			// frame.
			yield return new WaitForSeconds (0.001f);
		}
		myLinewave.gameObject.SetActive (false);
	}
}
