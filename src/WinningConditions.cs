/*
 * Holds one static flag, Maxlevelplayed, for other scripts to read.
 */
using UnityEngine;

public class WinningConditions : MonoBehaviour
{
	public static bool Maxlevelplayed;
}
