using UnityEngine;

public class rotationRestict_Test : MonoBehaviour
{
    float initRotY;
    float rotationY;
    float rightLimt = 100;
    float leftLimt = -100;

    // Use this for initialization
    void Start ()
	{
        initRotY = -transform.eulerAngles.y;
        rotationY=initRotY;
        rightLimt = initRotY + 100;
        leftLimt = initRotY - 100;
    }
	
	// Update is called once per frame
	void Update ()
	{
        // A held arrow key changes the angle by one degree per frame.
        if(Input.GetKey(KeyCode.RightArrow))
                rotationY ++;
        else if (Input.GetKey(KeyCode.LeftArrow))
                rotationY--;

        // This keeps rotationY within 100 degrees of the start angle. rotationY holds the negated
        // angle, so the negated value written to the local Y angle starts where the object stood.
        rotationY=Mathf.Clamp(rotationY,leftLimt,rightLimt);
        transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,-rotationY,transform.localEulerAngles.z);
    }

    void LateUpdate()
    {
    }
}
