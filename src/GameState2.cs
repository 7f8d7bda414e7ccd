/*
 * Holds score, lives and a fatal enemy reference as shared data.
 */
using UnityEngine;




public class GameState2 : ScriptableObject{

	public int Score, Lives;
	public GameObject FatalEnemy;

	void Awake(){
		DontDestroyOnLoad (this);
	}
}
