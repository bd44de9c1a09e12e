/// <summary>
/// Bets start at BET_1 = 1, so BET_n has the value n and 0 has no member.
/// </summary>
public enum eChallengeBet {
	BET_1=1,
	BET_2,
	BET_3,
}
