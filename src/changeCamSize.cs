using UnityEngine;

public class changeCamSize : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("----aspect ratio::"+((float)Screen.width / Screen.height));
		// Size shrinks as the screen widens: at 16:9 (aspect 1.778) it is about 1.86.
		gameObject.GetComponent<Camera> ().orthographicSize = 3.30750012f / ((float)Screen.width / Screen.height);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
