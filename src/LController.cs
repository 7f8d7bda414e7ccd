using UnityEngine;

public class LController : MonoBehaviour
{
	// Input on the level map.
	public static bool isEnabled = true;
}
