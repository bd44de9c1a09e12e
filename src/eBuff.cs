/// <summary>
/// INVALID = -1 lets the ten real buffs take values 0 to 9, running from DAMAGE_PLUSPLUS to
/// BOOST_PLUS.
/// </summary>
public enum eBuff
{
	INVALID = -1,
	DAMAGE_PLUSPLUS,
	DAMAGE_PLUS,
	DEFENSE_PLUSPLUS,
	DEFENSE_PLUS,
	COINS_PLUSPLUS,
    COINS_PLUS,
	REPAIR_PLUSPLUS,
	REPAIR_PLUS,
	BOOST_PLUSPLUS,
	BOOST_PLUS
};
