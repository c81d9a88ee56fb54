// Stand-in for the vehicle physics' car controller (not rebuilt): it holds what the game sets.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float maxspeed;
	public float boostInput;
}
