// Stand-in for the game engine's legacy network API (UnityEngine.Network and NetworkView), carried over
// TCP on this machine's loopback address. A server listens on 127.0.0.1:port and a client connects to
// it; the engine's messages (OnServerInitialized, OnPlayerConnected, OnConnectedToServer,
// OnFailedToConnect, OnDisconnectedFromServer) reach every script, and an RPC
// reaches the [RPC] method of that name on the other side's objects that carry a NetworkView. What the
// socket threads receive is handed to the frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public enum NetworkPeerType { Disconnected, Server, Client, Connecting }

	public enum RPCMode { Others }

	public enum NetworkConnectionError { NoError, ConnectionFailed }

	public struct NetworkPlayer
	{
	}

	public class NetworkView : Behaviour
	{
		/// <summary>Calls the [RPC] method on the other side (RPCMode.Others).</summary>
		public virtual void RPC(string name, RPCMode mode, params object[] args)
		{
			Network.Send(name, args);
		}
	}

	public static class Network
	{
		class Link
		{
			public TcpClient m_client;
			public bool m_bClosing;
		}

		static TcpListener m_listener;
		static List<Link> m_listLinks = new List<Link>();

		public static NetworkPeerType peerType { get; private set; }

		public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
		{
			try
			{
				m_listener = new TcpListener(IPAddress.Loopback, listenPort);
				m_listener.Start();
			}
			catch (SocketException e)
			{
				Debug.LogError("Network: cannot listen on port " + listenPort + ": " + e.Message);
				return NetworkConnectionError.ConnectionFailed;
			}
			peerType = NetworkPeerType.Server;
			TcpListener listener = m_listener;
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						Open(listener.AcceptTcpClient(), "OnPlayerConnected", new NetworkPlayer());
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			Engine.Post(() => Engine.Broadcast("OnServerInitialized", null));
			return NetworkConnectionError.NoError;
		}

		public static NetworkConnectionError Connect(string ip, int remotePort)
		{
			peerType = NetworkPeerType.Connecting;
			new Thread(() =>
			{
				try
				{
					TcpClient client = new TcpClient(AddressFamily.InterNetwork);
					client.Connect(IPAddress.Parse(ip), remotePort);
					peerType = NetworkPeerType.Client;
					Open(client, "OnConnectedToServer", null);
				}
				catch (Exception)
				{
					peerType = NetworkPeerType.Disconnected;
					Engine.Post(() => Engine.Broadcast("OnFailedToConnect", NetworkConnectionError.ConnectionFailed));
				}
			}) { IsBackground = true }.Start();
			return NetworkConnectionError.NoError;
		}

		public static void Disconnect()
		{
			if (m_listener != null) m_listener.Stop();
			m_listener = null;
			lock (m_listLinks)
			{
				foreach (Link link in m_listLinks) { link.m_bClosing = true; link.m_client.Close(); }
				m_listLinks.Clear();
			}
			peerType = NetworkPeerType.Disconnected;
		}

		/// <summary>Adds the link, posts the engine's connect message, then reads what the link brings.</summary>
		static void Open(TcpClient client, string message, object arg)
		{
			Link link = new Link();
			link.m_client = client;
			lock (m_listLinks) m_listLinks.Add(link);
			Engine.Post(() => Engine.Broadcast(message, arg));
			new Thread(() => Receive(link)) { IsBackground = true }.Start();
		}

		static void Receive(Link link)
		{
			try
			{
				BinaryReader reader = new BinaryReader(link.m_client.GetStream());
				while (true)
				{
					string name = reader.ReadString();
					object[] args = new object[reader.ReadInt32()];
					for (int i = 0; i < args.Length; i++) args[i] = ReadArg(reader);
					Engine.Post(() => Deliver(name, args));
				}
			}
			catch (Exception) { }
			if (link.m_bClosing) return;
			lock (m_listLinks) m_listLinks.Remove(link);
			if (peerType == NetworkPeerType.Server) return;
			peerType = NetworkPeerType.Disconnected;
			Engine.Post(() => Engine.Broadcast("OnDisconnectedFromServer", null));
		}

		internal static void Send(string name, object[] args)
		{
			MemoryStream buffer = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(buffer);
			writer.Write(name);
			writer.Write(args.Length);
			foreach (object arg in args) WriteArg(writer, arg);
			byte[] bytes = buffer.ToArray();
			lock (m_listLinks)
				foreach (Link link in m_listLinks)
				{
					try { link.m_client.GetStream().Write(bytes, 0, bytes.Length); }
					catch (Exception) { }
				}
		}

		static void WriteArg(BinaryWriter writer, object arg)
		{
			if (arg is string) { writer.Write((byte)0); writer.Write((string)arg); }
			else if (arg is byte[]) { writer.Write((byte)1); writer.Write(((byte[])arg).Length); writer.Write((byte[])arg); }
			else throw new ArgumentException("RPC cannot carry " + arg);
		}

		static object ReadArg(BinaryReader reader)
		{
			if (reader.ReadByte() == 0) return reader.ReadString();
			return reader.ReadBytes(reader.ReadInt32());
		}

		/// <summary>Runs the [RPC] method of this name on the scripts of the objects that carry a NetworkView.</summary>
		static void Deliver(string name, object[] args)
		{
			foreach (GameObject go in Engine.AllObjects())
			{
				if (!go.activeInHierarchy || go.GetComponents<NetworkView>().Length == 0) continue;
				foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				{
					MethodInfo m = Engine.FindMethod(mb.GetType(), name);
					if (m != null && m.GetCustomAttribute<RPC>() != null) m.Invoke(mb, args);
				}
			}
		}
	}
}
