/*
 * Moves the object around the poses in a loop with linear iTween moves in local space. Update
 * advances Targ, wrapping to 0 after the last pose, once the object sits exactly on the current
 * target, and then starts the next move.
 */
using UnityEngine;

public class rotateInARect : MonoBehaviour
{
	public float timeToTake;

	public Transform[] poses;


    private float distance;
	public int Targ= 1;  

	private float speedMultiplyer = 0.5f;

	void Awake()
	{
		float distance= Vector3.Distance(transform.localPosition,poses[Targ].localPosition);
		// The first leg divides distance by the inspector value: distance 4 with timeToTake 2
		// gives 4/2×0.5 = 1 second.
		timeToTake = distance/timeToTake * speedMultiplyer;
		Moveit();
	}

	void Update ()
	{

		 distance= Vector3.Distance(transform.localPosition,poses[Targ].localPosition);
		
		if( distance == 0 )
		{
			if(Targ < poses.Length-1 )
				Targ++;
			else
				Targ = 0;
			float nextDistance= Vector3.Distance(transform.localPosition,poses[Targ].localPosition);
			// Later legs take half a second per unit of distance, so a 6-unit leg takes 3 seconds.
			timeToTake = nextDistance * speedMultiplyer;
            Moveit();
		}
	

	}




    void Moveit()
	{
        iTween.MoveTo(this.gameObject,iTween.Hash("position",poses[Targ].localPosition,"time", timeToTake
		                                          ,"easeType", iTween.EaseType.linear,
		                                          "islocal",true));
      }

}
