/// <summary>
/// INVALID = -1 marks no buff; four buffs take 0 to 3, and MAX = 4 counts them.
/// </summary>
public enum eTappableBuff {

	INVALID=-1,

	FULL_HEALTH,
	FULL_BATTLEGUAGE,
	DOUBLE_DAMAGE,
	FULL_DEFENSE,

	MAX,
}
