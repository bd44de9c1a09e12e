/// <summary>
/// Five parts valued from Head = 0 to RightLeg = 4.
/// </summary>
public enum eRipOff {
	Head,
	LeftHand,
	RightHand,
	LeftLeg,
	RightLeg
}
