/// <summary>
/// Explicit values with NONE = 0 as the default, then TAPPABLE_BUFF = 1 and GC_HELP = 2.
/// </summary>
public enum eInGameCustomPopUp {
	NONE=0,
	TAPPABLE_BUFF=1,
	GC_HELP=2,
}
