/// <summary>
/// Camera state with None = 0 as the default and Intro = 1.
/// </summary>
public enum eArenaSpCameraState
{
	None,
	Intro
}
