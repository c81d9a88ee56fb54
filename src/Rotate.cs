using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spins the object every frame about the given axis vector, scaled by speed and frame time.
/// </summary>
public class Rotate : MonoBehaviour {
	
	public int speed;
	public int xRotation;
	public int yRotation;
	public int zRotation;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The angle is axis × deltaTime × speed degrees in local space. With yRotation 1 and speed
		// 90, the object turns 90 degrees per second about its own y axis.
		transform.Rotate(new Vector3(xRotation,yRotation,zRotation)* Time.deltaTime * speed); 
		
	}
}
