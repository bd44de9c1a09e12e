/// <summary>
/// Two material kinds with implicit values: SKIN = 0 and DAMAGE = 1.
/// </summary>
public enum eRobotMaterialType {
	SKIN,
	DAMAGE
}
