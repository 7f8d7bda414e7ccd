// Stand-in for the LineWave script, which draws a wave with a LineRenderer (a renderer, not rebuilt): it holds
// the wave's walk and length, which the effects grow, and draws nothing.
using UnityEngine;

public class LineWave : MonoBehaviour
{
	public float walkAuto;
	public float lengh;
}
