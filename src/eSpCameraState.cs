/// <summary>
/// Seven states: None = 0, Intro = 1, Win = 2, three special moves as 3 to 5, and RipOff = 6.
/// </summary>
public enum eSpCameraState
{
	None,
	
	Intro,
	Win,
	
	SpecialMove1,
	SpecialMove2,
	SpecialMove3,
	RipOff,
}
