/// <summary>
/// One tier's ladder: its fights and arena from the modes data, the player's place on it from CustomPlayerPref.
/// </summary>
public class LadderDataHandler
{
	private int m_iTier;

	public LadderDataHandler(int iTier)
	{
		m_iTier = iTier;
	}

	/// <summary>
	/// The fight about to be played, from 1.
	/// </summary>
	public int GetLadderFightNo()
	{
		return CustomPlayerPref.GetInt("Key_Ladder_Fight_No_" + m_iTier, 1);
	}

	public int GetMaxLadderFights()
	{
		return ModesData.Instance.LadderFights(m_iTier);
	}

	public string GetArenaName()
	{
		return ModesData.Instance.LadderArena(m_iTier);
	}
}
