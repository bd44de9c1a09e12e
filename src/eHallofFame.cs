/// <summary>
/// Six entries valued 0 to 5, with NoOfHallofFrame = 6 equal to their count.
/// </summary>
public enum eHallofFame {
	HallofFrame1 =0,
	HallofFrame2,
	HallofFrame3,
	HallofFrame4,
	HallofFrame5,
	HallofFrame6,
	NoOfHallofFrame
}
