/// <summary>
/// Two implicit values for a presence test reply: PRESENT = 0 and PRESENT_WRONG_GUID = 1.
/// </summary>
public enum PresenceTestResponseType
{
	PRESENT,
	PRESENT_WRONG_GUID
}
