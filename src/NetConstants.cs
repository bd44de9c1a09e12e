/// <summary>
/// The multiplayer's constants. Two devices play together only when their GAME_VERSION is the same.
/// </summary>
public class NetConstants
{
	public const string GAME_VERSION = "1.0.0";
}
