/// <summary>
/// The player's statistics, kept in CustomPlayerPref.
/// </summary>
public class StatsData
{
	private static StatsData m_objInstance = null;

	public static StatsData Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new StatsData();
			}
			return m_objInstance;
		}
	}

	/// <summary>
	/// Whether the player has used a buff.
	/// </summary>
	public bool IsBuffEquiped
	{
		get { return CustomPlayerPref.GetBool("Key_Stats_Buff_Equiped"); }
		set { CustomPlayerPref.SetBool("Key_Stats_Buff_Equiped", value); }
	}
}
