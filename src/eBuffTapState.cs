/// <summary>
/// Tap states valued 0 to 2, with BUFF_TAPPABLE = 0 as the default value.
/// </summary>
public enum eBuffTapState
{
	BUFF_TAPPABLE,
	BUFF_TAPPED,
	BUFF_DISABLED
}
