/// <summary>
/// INVALID_INDEX = -1 marks no decal; Base = 0 through Decal7 = 7 follow, and MAX_COUNT = 8 counts
/// them.
/// </summary>
public enum eCustomizationDecal
{
	INVALID_INDEX=-1,
	Base=0,
	Decal1,
	Decal2,
	Decal3,
	Decal4,
	Decal5,
	Decal6,
	Decal7,
	MAX_COUNT,
}
