/// <summary>
/// Which tier each robot of the game belongs to.
/// </summary>
public class RobotsNameInfoInAllTiers
{
	private static RobotsNameInfoInAllTiers m_objInstance = null;

	public static RobotsNameInfoInAllTiers Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new RobotsNameInfoInAllTiers();
			}
			return m_objInstance;
		}
	}

	/// <summary>
	/// The tier whose parts carry this robot's name; a robot the parts data does not hold is in the first tier.
	/// </summary>
	public int GetTierofGivenRobot(string strRobotName)
	{
		for (int iTier = 0; iTier < 4; iTier++)
		{
			if (RobotParts.Instance.GetPartInfo(strRobotName, (eTier)iTier, eBodyPartType.HEAD) != null)
				return iTier;
		}
		return 0;
	}
}
