/// <summary>
/// Holds a single value, NONE; no other multiplayer type is defined.
/// </summary>
public enum MultiplayerType
{
	NONE
}
