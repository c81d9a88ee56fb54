// Stand-in for the waypoint mover (not rebuilt): StartMove marks the car as moving.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public bool moving;

	public void StartMove () {
		moving = true;
	}
}
