/// <summary>
/// Six items from COIN_1 = 0 to COIN_6 = 5, so each value is one below its suffix.
/// </summary>
public enum eInAppCoinItems {
	
	COIN_1,
	COIN_2,
	COIN_3,
	COIN_4,
	COIN_5,
	COIN_6

}
