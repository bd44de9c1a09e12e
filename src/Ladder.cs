/// <summary>
/// The ladder of each tier: whether the player has climbed it all, kept in CustomPlayerPref.
/// </summary>
public class Ladder
{
	public static bool IsLadderCompleted(int iTier)
	{
		return CustomPlayerPref.GetBool("Key_Ladder_Completed_" + iTier);
	}
}
