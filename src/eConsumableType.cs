/// <summary>
/// Two purchase kinds with implicit values: consumable = 0 and nonconsumable = 1.
/// </summary>
public enum eConsumableType
{
	consumable,
	nonconsumable
}
