/// <summary>
/// Six items from CASH_1 = 0 to CASH_6 = 5, so each value is one below its suffix.
/// </summary>
public enum eInAppCashItems {
	
	CASH_1,
	CASH_2,
	CASH_3,
	
	CASH_4,
	CASH_5,
	CASH_6,
}
