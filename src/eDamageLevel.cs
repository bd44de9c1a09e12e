/// <summary>
/// Four damage levels where Level_n has the value n, from 0 to 3.
/// </summary>
public enum eDamageLevel
{
	Level_0,
	Level_1,
	Level_2,
	Level_3,
}
