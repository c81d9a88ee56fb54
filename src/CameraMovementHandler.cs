/*
 * Orbits and zooms the main camera with touch input while CameraMode is FREE_HAND. Each frame
 * Update reads touches inside a centred screen band: one finger drags yaw and pitch, and two
 * fingers pinch the main camera's field of view. After a finger lifts, the last rotation and zoom
 * speeds fade out over frames, which gives the motion inertia. Start must run before Update
 * because it captures the starting field of view and the touch band.
 */
using UnityEngine;

public class CameraMovementHandler : MonoBehaviour 
{
	/// <summary>
	/// Backing field for Instance, which finds the scene's handler on first use if none was
	/// assigned.
	/// </summary>
	private static CameraMovementHandler _instance;
	
	private bool isSingleTouchEnabled = false;
	private bool isMultiTouchEnabled = false;
	
	private float xDiff;
	private float yDiff;
	
	private Vector3 initialPos = Vector3.zero;
	private Vector3 eulerAngle = Vector3.zero;
	
	private float xOffset;
	private float yOffset;

	/// <summary>
	/// Scales a per-frame pointer delta in pixels into degrees of rotation.
	/// </summary>
	[SerializeField] private float response = 0.1f;
	[SerializeField] private float yMinLimit = 10f;
	[SerializeField] private float yMaxLimit = 80f;
	
	public CAMERA_MODE CameraMode;
	
	float fieldOfView;
	
	[SerializeField] private float zoomMinimum = 25.0f;
	[SerializeField] private float zoomMaximum = 75.0f;
	[SerializeField] private float zoomResponse = 0.1f;
	private float zoomOffset;
	
	/// <summary>
	/// Per-frame field-of-view change; it is kept between frames so it can fade after a pinch ends.
	/// </summary>
	private float diffInMag = 0f;
	
	public static CameraMovementHandler Instance { get { if (_instance == null) { _instance = FindObjectOfType(typeof (CameraMovementHandler)) as CameraMovementHandler; } return _instance; } set { _instance = value; } }
	
	Rect TouchLimit;
	
	float RightLimit;
	float UpLimit;
	
	float FreeHandCameraZoomValue;
	
	void Awake()
	{
		// Keeps a reference to the first child, so this object needs at least one child.
		_cameraObj = transform.GetChild(0).gameObject;
		
	}
	
	// Use this for initialization
	void Start () 
	{
		diffInMag = 0f;
		
		fieldOfView = UnityEngine.Camera.main.fieldOfView;
		
		eulerAngle = transform.eulerAngles;
		
		// The band is the full width and the middle two thirds of the height; for 1920x1080 it
		// spans x 0..1920 and y 180..900.
		TouchLimit.width = Screen.width;
		TouchLimit.height = (Screen.height / 1.5f);
		
		TouchLimit.x = (Screen.width - TouchLimit.width) / 2;
		TouchLimit.y = (Screen.height - TouchLimit.height) / 2;
		
		RightLimit = Screen.width - TouchLimit.x;
		UpLimit = Screen.height - TouchLimit.y;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(CameraMode == CAMERA_MODE.FREE_HAND)
		{
			if(Input.touches.Length == 1)
			{
				isMultiTouchEnabled = false;
				
				Touch t = Input.touches[0];
				
				// Touches must lie strictly inside the band, so a touch on the band's edge or
				// outside it ends the drag.
				if(t.position.x > TouchLimit.x && t.position.x < RightLimit && t.position.y > TouchLimit.y && t.position.y < UpLimit)
				{
					if(t.phase == TouchPhase.Began)
					{
						// Records where the drag starts; later frames measure movement from the
						// previous frame's position.
						initialPos = Input.mousePosition;	
						isSingleTouchEnabled = true;
					}
					if(t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
					{
						if(isSingleTouchEnabled)
						{
							isSingleTouchEnabled = false;
						}
					}
				}
				else
				{
					isSingleTouchEnabled = false;
				}
			}
			else if(Input.touches.Length == 2)
			{
				isSingleTouchEnabled = false;
				
				Touch t1 = Input.touches[0];
				Touch t2 = Input.touches[1];
				
				if(t1.position.x > TouchLimit.x && t1.position.x < RightLimit && t2.position.x > TouchLimit.x && t2.position.x < RightLimit && t1.position.y > TouchLimit.y && t1.position.y < UpLimit && t2.position.y > TouchLimit.y && t2.position.y < UpLimit)
				{
					isMultiTouchEnabled = true;
				}
				else
				{
					isMultiTouchEnabled = false;
				}
			}
			else
			{
				isSingleTouchEnabled = false;
				isMultiTouchEnabled = false;
			}
			
			
			if(isMultiTouchEnabled)
			{
				Touch t1 = Input.touches[0];
				Touch t2 = Input.touches[1];
	
				Vector3 touch_0_previous_frame, touch_1_previous_frame, touch_0, touch_1;
	
				float diffInMagPreviousFrame;
				
				touch_0_previous_frame = t1.position - t1.deltaPosition;
				touch_1_previous_frame = t2.position - t2.deltaPosition;
				
				touch_0 = t1.position;
				touch_1 = t2.position;
				
				diffInMagPreviousFrame = (touch_0_previous_frame - touch_1_previous_frame).magnitude;
				// Previous spread minus current spread, so spreading fingers gives a negative
				// value and narrows the view (zoom in); for example 200 to 250 px times 0.1 gives
				// -5, so 60 goes to 55.
				diffInMag = diffInMagPreviousFrame - (touch_0 - touch_1).magnitude;
				
				if(Mathf.Abs(diffInMag) > 0.001f)
				{
					diffInMag *= zoomResponse;
				}
			}
			else
			{
				// With no pinch the leftover zoom speed decays by 10% per frame.
				diffInMag *= 0.9f;
			}
			
			fieldOfView += diffInMag;
			fieldOfView = Mathf.Clamp(fieldOfView, zoomMinimum, zoomMaximum);
			
			UnityEngine.Camera.main.fieldOfView = fieldOfView;
			
			if(isSingleTouchEnabled)
			{
				xDiff = Input.mousePosition.x - initialPos.x;
				yDiff = Input.mousePosition.y - initialPos.y;
				
				initialPos = Input.mousePosition;
				
				// Below the threshold the previous offset is kept, so a still finger continues the
				// last motion.
				if(Mathf.Abs(xDiff) > 0.01f)
				{
					xOffset = xDiff * response;
				}
				
				if(Mathf.Abs(yDiff) > 0.01f)
				{
					yOffset = yDiff * response;
				}
			}
			else
			{
				// Yaw fades more slowly than pitch once the finger is lifted.
				xOffset *= 0.95f;
				yOffset *= 0.9f;
			}
			eulerAngle = transform.eulerAngles;
			
			// Pitch is read back from the transform and clamped to yMinLimit..yMaxLimit (10..80 by
			// default); roll is forced to zero.
			float currentAngle = transform.eulerAngles.x - yOffset;
			currentAngle = Mathf.Clamp(currentAngle, yMinLimit, yMaxLimit);
			eulerAngle += new Vector3(0, xOffset, 0);
			
			transform.eulerAngles = new Vector3(currentAngle, eulerAngle.y, 0);
		}
	}
	
	Vector3 targetPos;
	float f_PosLerpSpeed = 2;
	
	void CheckForLerpingPosition()
	{
		if(targetPos != transform.localPosition)
		{
			// Moves a Time.deltaTime-scaled fraction of the remaining distance each call, so it
			// slows as it nears targetPos.
			transform.localPosition = Vector3.Lerp(transform.localPosition, targetPos, Time.deltaTime * f_PosLerpSpeed);
		}
	}
	
	
	/// <summary>
	/// Shifts the angle by at most one full turn, so 370 becomes 10 but 730 stays out of range
	/// before the clamp.
	/// </summary>
	private float ClampAngle(float angle, float min, float max) 
	{
	  	if (angle > 360) 
			angle -= 360;
			
		if (angle < -360)  
			angle += 360;
		
	    return Mathf.Clamp(angle,min,max);
	}
	
	GameObject _cameraObj;
}
