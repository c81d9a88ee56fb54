// Stand-in for the vehicle physics' touch controls (not rebuilt): it keeps the chosen controller.
using UnityEngine;

public class RCC_MobileButtons : MonoBehaviour {
	public static RCC_MobileButtons Instance;
	public int controller;

	void Awake () {
		Instance = this;
	}

	public void ChangeController (int index) {
		controller = index;
	}
}
