using UnityEngine;

/// <summary>
/// The game's processor of Bluetooth custom messages: each message goes on to whoever listens on
/// CustomMessageReceived. A player's connection is logged (Bluetooth's connected listener fires once
/// the game versions match); the disconnect and focus listeners pass on to Bluetooth's listeners.
/// </summary>
public class BluetoothCustomMessageProcessorOverride : iCustomMessageProcessor
{
	public static customMessageReceivedHandler CustomMessageReceived;

	public void ProcessCustomMessage(string packetType, params object[] parameters)
	{
		if (CustomMessageReceived != null)
			CustomMessageReceived(packetType, parameters);
	}

	public static void PlayerConnectedListener(string strPlayerID)
	{
		Debug.Log("Player " + strPlayerID + " connected");
	}

	public static void PlayerDisconnectedListener(string strPlayerID)
	{
		if (Bluetooth.PlayerDisconnectedListener != null)
			Bluetooth.PlayerDisconnectedListener(strPlayerID);
	}

	public static void PeerLostFocusListener()
	{
		if (Bluetooth.PeerLostFocusListener != null)
			Bluetooth.PeerLostFocusListener();
	}
}
