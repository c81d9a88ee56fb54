// Stand-in for the traffic speed script (not rebuilt): empty; the game only turns it off.
using UnityEngine;

public class SpeedController : MonoBehaviour {
}
