/// <summary>
/// Two statuses with implicit values: PURCHASED = 0 and DELIVERED = 1.
/// </summary>
public enum ePurchaseUpgradeStageStatus {
	PURCHASED,
	DELIVERED,
}
