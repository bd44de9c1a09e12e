/// <summary>
/// The six part slots of a robot, numbered 0 to 5 in the order the screens index them.
/// </summary>
public enum eBodyPartType
{
	HEAD,
	TORSO,
	R_HANDS,
	L_HANDS,
	R_LEGS,
	L_LEGS
}
