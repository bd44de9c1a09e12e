/// <summary>
/// Five ordered levels from VeryLow = 0 to VeryHigh = 4, so numeric comparison follows that order.
/// </summary>
public enum eRipOffLevel
{
	VeryLow,
	Low,
	Medium,
	High,
	VeryHigh
}
