/// <summary>
/// The store's tabs.
/// </summary>
public enum eInAppScreen
{
	cash_selector,
	coin_selector
}
