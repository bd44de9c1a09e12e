using System.Collections.Generic;

/// <summary>
/// The hosts this device has heard of while looking for a game.
/// </summary>
public class ReceivedBTHost
{
	public static List<string> Hosts = new List<string>();

	public static void RemoveHost(string strPeerID)
	{
		Hosts.Remove(strPeerID);
	}

	public static void ClearAll()
	{
		Hosts.Clear();
	}
}
