/// <summary>
/// Five states from STATE_1 = 0 to STATE_5 = 4, each value one below its suffix.
/// </summary>
public enum eLevelUpAnimStates
{
	STATE_1,
	STATE_2,	
	STATE_3,
	STATE_4,
	STATE_5
}
