/// <summary>
/// Five screen states valued 0 to 4, with PACK_SELECTED = 0 as the default.
/// </summary>
public enum eGachaSystemScreenState
{
	PACK_SELECTED,
	PICKANDSHUFFLE,
	CARD_SELECTED,
	COLLECT_ANIMATION,
	TRY_AGAIN_ANIMATION
}
