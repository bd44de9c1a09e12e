/// <summary>
/// Internal sequence states valued 0 to 5, with NONE = 6 placed after them rather than at 0.
/// </summary>
internal enum eVersus {
	
	ROBOT_INTRO=0,
	ROBOT_INTRO1,

	VS_LOGO_ZOOM_OUT,
	ALL_SMALL_ZOOM_IN,
	ALL_SMALL_ZOOM_OUT,
	
	LOAD_LEVEL,

	NONE,
}
