/// <summary>
/// Eight stages where STAGE_n has the value n, from 0 to 7.
/// </summary>
public enum eRobotStage
{
	STAGE_0,
	STAGE_1,
	STAGE_2,
	STAGE_3,
	STAGE_4,
	STAGE_5,
	STAGE_6,
	STAGE_7
}
