/// <summary>
/// One owned part record: how many copies of a robot's part the player has, and how many are in use.
/// </summary>
public class OwnedPartData
{
	public string RobotName = string.Empty;
	public eBodyPartType PartType;
	public eTier Tier;
	public int TotalCount = 0;
	public int UsedCount = 0;
	public int RemainingCount = 0;

	public override string ToString()
	{
		return RobotName + ", " + PartType + ", " + Tier + ", Total : " + TotalCount + ", Used : " + UsedCount + ", Remaining : " + RemainingCount;
	}
}
