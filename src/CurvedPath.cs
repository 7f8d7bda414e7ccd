using UnityEngine;

/// <summary>
/// This behaviour is empty, so attaching it adds no logic.
/// </summary>
public class CurvedPath : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
