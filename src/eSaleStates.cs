/// <summary>
/// The sale tag's states, which are also its toggle button's state numbers.
/// </summary>
public enum eSaleStates
{
	NONE,
	DISCOUNT,
	HOT_SELLING,
	NEW_SELLING,
	OWNED,
	EQUIPED
}
