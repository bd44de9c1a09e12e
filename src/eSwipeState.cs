/// <summary>
/// Ten swipe and pinch states valued 0 to 9, with NO_INPUT = 0 as the default.
/// </summary>
public enum eSwipeState {

	NO_INPUT,
	START_SWIPE,
	IN_SWIPE,
	END_SWIPE,
	TAP,
	PINCH_START,
	PINCH_CONTINUE,
	PINCH_ZOOM_OUT,
	PINCH_ZOOM_IN,
	PINCH_END
}
