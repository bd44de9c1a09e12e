/// <summary>
/// Part IDs where Null = 0 is the default, followed by Torso = 1 through R_Leg = 6.
/// </summary>
public enum RobotPartID
{
	Null,
	Torso,
	Neck,
	L_Arm,
	R_Arm,
	L_Leg,
	R_Leg
}
