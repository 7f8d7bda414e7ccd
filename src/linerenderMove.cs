using UnityEngine;

public class linerenderMove : MonoBehaviour {
	public LineRenderer lRR;
	public Transform startPos;
	// Use this for initialization
	void Awake () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

		// Set every frame so the line keeps joining both ends as they move.
		lRR.SetPosition (0,startPos.position);
		lRR.SetPosition (1, transform.position);

		
	}
}
