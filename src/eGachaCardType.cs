/// <summary>
/// Four card types valued 0 to 3, with MAX = 4 equal to their count.
/// </summary>
public enum eGachaCardType {
	ChampionRobot, 
	PrimeRobot,
	StandardRobot,
	CoinPack,
	MAX
}
