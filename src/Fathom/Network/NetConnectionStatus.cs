/*
 * Connection status enum with explicit values 0 to 7, so each member keeps a fixed number wherever
 * it is stored or sent.
 */
using System.Xml.Serialization;

namespace Fathom.Network
{
	public enum NetConnectionStatus
	{
		None = 0,
		InitiatedConnect = 1,
		ReceivedInitiation = 2,
		RespondedAwaitingApproval = 3,
		RespondedConnect = 4,
		Connected = 5,
		Disconnecting = 6,
		Disconnected = 7,
	} 
}
