/// <summary>
/// Base = 0 is followed by Stage1 to Stage7 as 1 to 7, and MAX_STAGE = 8 counts all of them.
/// </summary>
public enum eUpgradeStage {
	Base=0,
	Stage1,
	Stage2,
	Stage3,
	Stage4,
	Stage5,
	Stage6,
	Stage7,
	MAX_STAGE
};
