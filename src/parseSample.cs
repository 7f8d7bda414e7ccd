/*
 * On start, signs up a fixed test user with Parse and separately queries BigObject rows that have
 * a level1 field, printing each level1 value when that query finishes. The sign-up task is not
 * awaited, so the two requests run independently.
 */
using UnityEngine;
using System.Collections;
using Parse;
using System.Collections.Generic;
using System.Threading.Tasks;

public class parseSample : MonoBehaviour 
{

	// Use this for initialization
	void Start () {


		ParseUser user = new ParseUser () 
		{
			Username="demo_player_Test2",
			Password="YOUR_TEST_PASSWORD",
			Email="demo.player@mail.example"
		};
		Task signUpTask= user.SignUpAsync();

		var query1 = ParseObject.GetQuery("BigObject").WhereExists ("level1");
		
		// Reading t.Result rethrows the query's error if the task faulted.
		query1.FindAsync().ContinueWith(t =>
		{
			IEnumerable<ParseObject> result=t.Result;
			print("results:::"+result);
			foreach(ParseObject obj   in result)
			{
				print("foreachhhhhh");
				int no=obj.Get<int>("level1");
				print("myNumber:::"+no);
			}
		});
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
