/// <summary>
/// The game invite this device has received and not yet answered.
/// </summary>
public class ReceivedBTInvite
{
	public static string InviterName = string.Empty;
	public static string InviterID = string.Empty;

	public static void ClearInvite()
	{
		InviterName = string.Empty;
		InviterID = string.Empty;
	}
}
