/*
 * Holds a player's names, Facebook id, score, profile picture and a string dictionary of extra
 * data.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player{
		

	public string FirstName;
	public string Name;
	public string FacebookId;
	public Texture ProfilePic;
	public int Score; 
	public Dictionary<string,string> Data;


	public void setProfilePic(Texture pic){

		this.ProfilePic = pic;
	
	}

}
