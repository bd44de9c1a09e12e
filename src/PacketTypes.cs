/// <summary>
/// Packet kinds are numbered implicitly from GAME_STATE_UPDATE = 0 to TEST = 15, so inserting a
/// member renumbers every later one.
/// </summary>
public enum PacketTypes
{
	GAME_STATE_UPDATE,
	TRANSFORM_STATE_UPDATE,
	GET_BUFFERED,
	NET_CALL,
	NET_INSTANTIATION,
	ASSIGN_ID,
	NET_DESTROY,
	IP_ENDPOINTS,
	CUSTOM_PACKET,
	CONNECTION_LISTENER,
	ASSIGN_ID_DECISION, 
	SERVER_MESSAGE,
	GAME_VERSION,
	PING,
	PONG,
	TEST
}
