/// <summary>
/// Two reward kinds with implicit values: CASH_REWARD = 0 and COIN_REWARD = 1.
/// </summary>
public enum RewardType
{
	CASH_REWARD,
	COIN_REWARD
}
