// Stand-in for the Bluetooth device plugin (its adapter and the link between two devices). The link is
// carried over a TCP socket on this machine: the server device listens on the link port, the other
// device connects to it. Settings (environment): BT_LINK_PORT (default 28100), BT_ADAPTER=off (the
// adapter starts off; RequestBluetoothEnable turns it on), BT_DEVICE_NAME. As a device plugin does, it
// tells the game what happened by SendMessage to the object named "Bluetooth", in the frame loop.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

public static class BluetoothAndroid
{
	static bool m_bVerbose;
	static bool m_bTurnedOn;
	static TcpListener m_listener;
	static TcpClient m_link;

	static int LinkPort
	{
		get { int port; return int.TryParse(Environment.GetEnvironmentVariable("BT_LINK_PORT"), out port) ? port : 28100; }
	}

	static string DeviceName
	{
		get { return Environment.GetEnvironmentVariable("BT_DEVICE_NAME") ?? "Device " + Environment.ProcessId; }
	}

	static string LinkAddress { get { return IPAddress.Loopback + ":" + LinkPort; } }

	public static void SetVerboseLog(bool verbose) { m_bVerbose = verbose; }

	public static bool IsBluetoothEnabled() { return m_bTurnedOn || Environment.GetEnvironmentVariable("BT_ADAPTER") != "off"; }

	/// <summary>Asks the player to turn the adapter on; here the player always agrees.</summary>
	public static void RequestBluetoothEnable()
	{
		m_bTurnedOn = true;
		Tell("onBluetoothAdapterEnabled", null);
	}

	public static bool RequestDiscoverable(int seconds) { return IsBluetoothEnabled(); }

	/// <summary>Listens for the other device on the link; the game port is the one the link would bridge.</summary>
	public static void InitializeServer(ushort port)
	{
		try
		{
			m_listener = new TcpListener(IPAddress.Loopback, LinkPort);
			m_listener.Start();
		}
		catch (SocketException)
		{
			Tell("onBluetoothListeningCanceled", null);
			return;
		}
		TcpListener listener = m_listener;
		new Thread(() =>
		{
			try
			{
				TcpClient client = listener.AcceptTcpClient();
				listener.Stop();
				string device = Handshake(client);
				Tell("onBluetoothClientConnected", device);
				Watch(client, "onBluetoothClientDisconnected", device);
			}
			catch (Exception) { }
		}) { IsBackground = true }.Start();
		Tell("onBluetoothListeningStarted", null);
	}

	/// <summary>The device picker: the device on the link is the one picked.</summary>
	public static void ShowDeviceList()
	{
		Tell("onBluetoothDevicePicked", "Bluetooth device," + LinkAddress);
	}

	public static void Connect(string address, ushort port)
	{
		new Thread(() =>
		{
			string device = "Bluetooth device," + address;
			try
			{
				string[] hostPort = address.Split(':');
				TcpClient client = new TcpClient(AddressFamily.InterNetwork);
				client.Connect(IPAddress.Parse(hostPort[0]), int.Parse(hostPort[1]));
				device = Handshake(client);
				Tell("onBluetoothConnectedToServer", device);
				Watch(client, "onBluetoothDisconnectedFromServer", device);
			}
			catch (Exception)
			{
				Tell("onBluetoothConnectToServerFailed", device);
			}
		}) { IsBackground = true }.Start();
	}

	/// <summary>Closes the link; its watcher tells this device's game, and the other device is told.</summary>
	public static void Disconnect()
	{
		if (m_listener != null) m_listener.Stop();
		m_listener = null;
		TcpClient link = m_link;
		if (link != null) link.Close();
	}

	/// <summary>Each side sends its name; gives the other device as "name,address".</summary>
	static string Handshake(TcpClient client)
	{
		m_link = client;
		StreamWriter writer = new StreamWriter(client.GetStream());
		writer.WriteLine(DeviceName);
		writer.Flush();
		string name = new StreamReader(client.GetStream()).ReadLine();
		return name + "," + ((IPEndPoint)client.Client.RemoteEndPoint).Address + ":" + LinkPort;
	}

	/// <summary>Waits for the link to close, from either side, and tells the game once.</summary>
	static void Watch(TcpClient client, string message, string device)
	{
		try
		{
			byte[] buffer = new byte[64];
			while (client.GetStream().Read(buffer, 0, buffer.Length) > 0) { }
		}
		catch (Exception) { }
		if (m_link == client)
		{
			m_link = null;
			Tell(message, device);
		}
	}

	static void Tell(string message, string arg)
	{
		if (m_bVerbose) Debug.Log("BluetoothAndroid: " + message + (arg == null ? string.Empty : " " + arg));
		Engine.Post(() =>
		{
			GameObject bluetooth = GameObject.Find("Bluetooth");
			if (bluetooth != null) bluetooth.SendMessage(message, arg);
		});
	}
}
