/// <summary>
/// Explicit values 0 to 5: A, B, X and Y take 0 to 3, then LS1 = 4 and RS1 = 5.
/// </summary>
public enum eGameControllerBtn {

	A = 0,
	B = 1,
	X = 2,
	Y = 3,

	LS1 = 4,
	RS1 = 5,
}
