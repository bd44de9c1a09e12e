/// <summary>
/// Mutable struct of seven int bonus fields, all zero when default-constructed; being a struct, it
/// is copied on assignment.
/// </summary>
internal struct RewardBonusData
{
	public int m_iOffenceBonus;

	public int m_iDefenceBonus;

	public int m_iPerfectBonus;

	public int m_iHealthBonus;

	public int m_iSpecialMoveBonus;

	public int m_RipOffBonus;

	public int m_iTimeBonus;
}
