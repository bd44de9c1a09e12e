/// <summary>
/// One part of one robot as the store sells it. Discount is "-1" when the part has none.
/// </summary>
public class RobotPartsData
{
	public string RobotName;
	public eBodyPartType PartType;
	public eTier Tier;
	public APS HPS;
	public int CashPrice;
	public int CoinPrice;
	public string Discount = "-1";
	public bool IsHotSelling;
	public bool IsNewSelling;
	public string UnlockCondition = string.Empty;
}
