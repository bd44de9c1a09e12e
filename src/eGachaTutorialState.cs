/// <summary>
/// NONE = -1 means no tutorial step; the four steps take values 0 to 3.
/// </summary>
public enum eGachaTutorialState {
	NONE = -1,
	SELECT_INVENTORY,
	SELECT_KEY,
	USE_KEY,
	SPIN
}
