/// <summary>
/// INVALID = -1 marks no part; five parts take explicit values 0 to 4, and MAX_PARTS = 5 counts
/// them.
/// </summary>
public enum eRobotInternalParts {
	
	INVALID=-1,
	MainFrame			=0,
	PowerCore			=1,
	MotherBoard			=2,
	Hydraulics			=3,
	Coolent				=4,
	MAX_PARTS,
}
