/// <summary>
/// Two popup kinds with implicit values: ATOM_PACK = 0 and ROBOT_PACK = 1.
/// </summary>
public enum eStarterPackPopUpType {
	
	ATOM_PACK,
	ROBOT_PACK
}
