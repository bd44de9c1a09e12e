/// <summary>
/// This device's place in a multiplayer game: its player number from 0, and the kind of game.
/// </summary>
public class MultiplayerData
{
	public static int PlayerNumber = 0;
	public static MultiplayerType Type = MultiplayerType.NONE;
}
