// Stand-in for the vehicle physics' AI driver (not rebuilt): it holds the top speed the game sets.
using UnityEngine;

public class RCC_AICarController : MonoBehaviour {
	public float maximumSpeed;
}
