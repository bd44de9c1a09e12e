/// <summary>
/// The player's way through the tournament: the tier reached and the fights won in it, kept in
/// CustomPlayerPref; the fights of each tier come from the modes data.
/// </summary>
public class Tournament
{
	private static Tournament m_objInstance = null;

	public static Tournament Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new Tournament();
				m_objInstance.SelectedTournamentFight = m_objInstance.GetFightIndexAsPerPriority();
			}
			return m_objInstance;
		}
	}

	/// <summary>
	/// The fight chosen in the tier reached.
	/// </summary>
	public int SelectedTournamentFight { get; set; }

	public int CurrentProgressedTier
	{
		get { return CustomPlayerPref.GetInt("Key_Tournament_Progressed_Tier"); }
	}

	/// <summary>
	/// Every fight of the last tier has been won.
	/// </summary>
	public bool IsAllTournamentFightComplete
	{
		get
		{
			int iLastTier = ModesData.Instance.TierCount - 1;
			return CurrentProgressedTier >= iLastTier && GetFightIndexAsPerPriority() >= GetTotalFights(iLastTier);
		}
	}

	public int GetTotalFights(int iTier)
	{
		return ModesData.Instance.TournamentFights(iTier);
	}

	/// <summary>
	/// The fight to play next in the tier reached: the first one not won yet.
	/// </summary>
	public int GetFightIndexAsPerPriority()
	{
		return CustomPlayerPref.GetInt("Key_Tournament_Fights_Won");
	}
}
