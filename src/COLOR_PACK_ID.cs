/// <summary>
/// Three named color packs, PACK_1 to PACK_3.
/// </summary>
public enum COLOR_PACK_ID
{
	PACK_1,
	PACK_2,
	PACK_3
}
