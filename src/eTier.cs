/// <summary>
/// Five tiers with values running from UW1 = 0 through MULTIPLAYER_LOCAL = 4.
/// </summary>
public enum eTier {
	UW1=0,
	UW2,
	WRB1,
	WRB2,
	MULTIPLAYER_LOCAL
}
