/// <summary>
/// Three levels from LEVEL_1 = 0 to LEVEL_3 = 2, each value one below its suffix.
/// </summary>
public enum eSP_LEVEL {

	LEVEL_1,
	LEVEL_2,
	LEVEL_3,
}
