/// <summary>
/// Two pointer states: NORMAL = 0, which is the default value, and ACTIVE = 1.
/// </summary>
public enum POINTER_STATE {
	NORMAL,
	ACTIVE
}
