/*
 * Gives the sprite a random colour each time it is enabled, then grows the linked LineWave's
 * walkAuto and lengh until walkAuto reaches 30 and hides it. Disabling stops the tweens and
 * restores scale and alpha.
 */
using UnityEngine;
using System.Collections;

public class horizontalAnimScript2 : MonoBehaviour {

	public SpriteRenderer renderer;
	public Color[] chooseColor;
	public LineWave myLinewave;
	public LineRenderer myRenderer;
	float timeToMOve;
	public GameObject objToMove;

	void OnEnable () {
	
		// Range's upper bound is exclusive, so chooseColor needs at least one entry.
		int num = Random.Range (0, chooseColor.Length);
		renderer.color = chooseColor [num];

		StartCoroutine (animate());


	}

	void OnDisable () {
		init ();

	}

	void init(){

		iTween.Stop (gameObject);
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 2.2f, "y", 2.2f, "time", 0.0f, "easetype", iTween.EaseType.linear));
		iTween.FadeTo (gameObject, iTween.Hash ("alpha", 0.6f, "time",0.1f));

	}

	IEnumerator  animate(){

	
		timeToMOve = 0.3f;


		yield return new WaitForSeconds(0.1f);

		while (myLinewave.walkAuto <30) {

			myLinewave.walkAuto +=2;
			myLinewave.lengh +=2;

			yield return new WaitForSeconds(0.001f);
		}



			myLinewave.gameObject.SetActive(false);


	}
	
}
