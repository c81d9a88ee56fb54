// Stand-in for the vehicle physics' waypoint list (not rebuilt): the track's waypoints, in order.
using System.Collections.Generic;
using UnityEngine;

public class RCC_AIWaypointsContainer : MonoBehaviour {
	public List<Transform> waypoints = new List<Transform>();
}
