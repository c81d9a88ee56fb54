/// <summary>
/// Input modes of CameraMovementHandler; FREE_HAND turns and zooms the showroom by touch.
/// </summary>
public enum CAMERA_MODE {
	FREE_HAND
}
