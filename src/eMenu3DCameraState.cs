/// <summary>
/// Five camera states valued 0 to 4, with NULL = 0 as the default.
/// </summary>
public enum eMenu3DCameraState
{
    NULL,
    SWIPE_CONTROLLED,
    FREE_ROTATION,
    SPECIAL_CAMERA,
    PINCH_CONTROLLED
}
