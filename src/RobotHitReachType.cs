/// <summary>
/// Reach values run Short = 0, Medium = 1, Long = 2, so numeric comparison follows that order.
/// </summary>
public enum RobotHitReachType
{
	Short,
	Medium,
	Long
}
