/// <summary>
/// Peer role enum where NONE = 0 is the default, HOST = 1 and CLIENT = 2.
/// </summary>
public enum PeerType
{
	NONE,
	HOST,
	CLIENT
}
