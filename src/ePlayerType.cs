/// <summary>
/// NONE = -1 marks no player, followed by USER_ROBOT = 0 and OPPONENT_ROBOT = 1.
/// </summary>
public enum ePlayerType {
	NONE=-1,
	USER_ROBOT,
	OPPONENT_ROBOT,
}
