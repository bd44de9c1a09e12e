/// <summary>
/// The stats each part of a robot adds, and their total.
/// </summary>
public class CustomRobotHPS
{
	private APS[] m_arrPartHPS = { new APS(), new APS(), new APS(), new APS(), new APS(), new APS() };

	public APS GetPartHPS(eBodyPartType ePartType)
	{
		return m_arrPartHPS[(int)ePartType];
	}

	public void SetPartHPS(eBodyPartType ePartType, APS objHPS)
	{
		m_arrPartHPS[(int)ePartType] = objHPS;
	}

	public APS GetTotalHPS()
	{
		APS total = new APS(0, 0, 0);
		foreach (APS part in m_arrPartHPS)
			total += part;
		return total;
	}
}
