/// <summary>
/// One tier's free sparring: its arena from the modes data.
/// </summary>
public class FreeSparringDataHandler
{
	private int m_iTier;

	public FreeSparringDataHandler(int iTier)
	{
		m_iTier = iTier;
	}

	public string GetArenaName()
	{
		return ModesData.Instance.FreeSparringArena(m_iTier);
	}
}
