/// <summary>
/// A robot of the player's: its tier and its stats, the sum of its parts; for a BYOR robot, those saved in its slot.
/// </summary>
public class PlayerRobotInfo
{
	public string MyName;
	public int MyTier;
	public APS MyAPS;

	public PlayerRobotInfo(string strRobotName)
	{
		MyName = strRobotName;
		MyTier = RobotsNameInfoInAllTiers.Instance.GetTierofGivenRobot(strRobotName);
		MyAPS = new APS(0, 0, 0);
		for (int iSlot = 0; iSlot < Globals.TOTAL_BYOR_SLOTS; iSlot++)
		{
			CustomRobotData data = CustomRobotHandler.Instance.GetCustomRobotInfo(iSlot);
			if (data != null && data.CustomRobotName == strRobotName)
			{
				MyTier = (int)data.CustomRobotTier;
				MyAPS = data.CustomRobotHPS;
				return;
			}
		}
		for (int i = 0; i < 6; i++)
		{
			RobotPartsData part = RobotParts.Instance.GetPartInfo(strRobotName, (eTier)MyTier, (eBodyPartType)i);
			if (part != null)
				MyAPS += part.HPS;
		}
	}
}
