/// <summary>
/// Eleven notifications from TN_1 = 0 to TN_11 = 10, with TN_MAX = 11 equal to their count.
/// </summary>
public enum eTutorialNotification
{
	TN_1,
	TN_2,
	TN_3,
	
	TN_4,
	TN_5,
	TN_6,
	
	TN_7,
	TN_8,
	TN_9,
	
	TN_10,
	TN_11,

	TN_MAX
}
