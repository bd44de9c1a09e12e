/// <summary>
/// A robot the player builds: the robot each of its six parts comes from, its eleven animation sets,
/// its stats, slot, tier and names.
/// </summary>
public class CustomRobotData
{
	public string[] CustomRobotPartInfo = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
	public string[] CustomRobotAnimInfo = new string[11];
	public APS CustomRobotHPS = new APS(0, 0, 0);
	public int CustomRobotSlot = 0;
	public eTier CustomRobotTier = eTier.UW1;
	public string CustomRobotDisplayName = string.Empty;

	/// <summary>
	/// The robot's name among the player's robots, given by its slot.
	/// </summary>
	public string CustomRobotName
	{
		get { return "BYOR_" + CustomRobotSlot; }
	}
}
