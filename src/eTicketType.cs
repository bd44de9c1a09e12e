/// <summary>
/// undefined = 0 is the default, and the six ticket kinds follow as 1 to 6.
/// </summary>
public enum eTicketType {
	undefined = 0,
	battery,
	uw2ticket,
	wrb1ticket,
	wrb2ticket,
	fightPass,
	freerobot
}
