/*
 * Starts a Bluetooth peer with version 2.1.0 and feeds it packets the way the Android side
 * delivers them, by SendMessage to GetAndroidUdpMessage with the raw bytes. It then checks what
 * reaches the static listeners, the observers and a recording NetworkView. The peer is reached
 * through Bluetooth.Instance, and its listeners, player id and observer ids are static, so each
 * test starts it anew and stopping it clears them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BluetoothTests : Fresh
{
	/// <summary>The engine's network as a test sees it: what the peer sends out.</summary>
	class RecordingNetworkView : NetworkView
	{
		public List<object[]> Sent = new List<object[]>();
		/// <summary>
		/// Keeps only the arguments of each call and drops the method name and mode, so the asserts
		/// read Sent[i][0] as the first argument.
		/// </summary>
		public override void RPC(string name, RPCMode mode, params object[] args) { Sent.Add(args); }
	}

	class Robot : MonoBehaviour
	{
		public int Damage;
		void TakeHit(int damage) { Damage += damage; }
	}

	static Bluetooth Peer()
	{
		// The start writes to the console, which Logged captures. One frame then lets the peer's
		// object start before the tests use Instance.
		Logged(() => Bluetooth.StartBTPeerWithPicker("2.1.0"));
		Engine.Frame();
		return Bluetooth.Instance;
	}

	static void Receive(Bluetooth peer, BluetoothMessage msg)
	{
		// The peer reads the bytes back in the order the test wrote them.
		peer.gameObject.SendMessage("GetAndroidUdpMessage", msg.Data);
	}

	[Fact]
	public void CustomPacketReachesTheProcessorWithItsParameters()
	{
		Bluetooth peer = Peer();
		string type = null;
		object[] received = null;
		BluetoothCustomMessageProcessorOverride.CustomMessageReceived = (t, p) => { type = t; received = p; };
		BluetoothMessage msg = new BluetoothMessage();
		msg.Write((byte)PacketTypes.CUSTOM_PACKET);
		msg.Write((byte)GlobalPackets.ROBOT_ANIM_STATE);
		// Each parameter goes in after a byte naming its type. That is how the receiver rebuilds
		// float, byte, string, int and bool values that compare equal to the sent array.
		NetUtilities.extractParametersWithByteTypePrefix(ref msg, new object[] { 1.5f, (byte)3, "hit", 7, true });
		Receive(peer, msg);
		Assert.Equal("ROBOT_ANIM_STATE", type);
		Assert.Equal(new object[] { 1.5f, (byte)3, "hit", 7, true }, received);
	}

	[Fact]
	public void DifferentVersionStopsThePeerAndSameVersionConnectsOnce()
	{
		Bluetooth peer = Peer();
		RecordingNetworkView view = peer.gameObject.AddComponent<RecordingNetworkView>();
		int connected = 0;
		Bluetooth.PlayerConnectedListener = id => connected++;
		Logged(() => peer.gameObject.SendMessage("OnPlayerConnected", new NetworkPlayer()));
		// On connection the peer first sends its own version as the single RPC argument. It holds
		// back PlayerConnectedListener until the other side's version has been checked.
		Assert.Equal(NetConstants.GAME_VERSION, Assert.Single(view.Sent)[0]);
		Assert.Equal(0, connected);
		peer.ProcessGameVersionAndroid(NetConstants.GAME_VERSION);
		Assert.Equal(1, connected);
		Assert.True(Bluetooth.VersionCompared);

		bool incompatible = false;
		Bluetooth.IncompatibleVersionListener = () => incompatible = true;
		// 0.9.0 is older than 2.1.0, so the peer calls IncompatibleVersionListener, stops itself
		// and clears PlayerConnectedListener, and connected stays at 1.
		Logged(() => peer.ProcessGameVersionAndroid("0.9.0"));
		Assert.Equal(1, connected);
		Assert.True(incompatible);
		Assert.False(Bluetooth.HasInstance);
		Assert.Null(Bluetooth.PlayerConnectedListener);
	}

	[Fact]
	public void PingIsAnsweredWithPongCarryingTheEchoedTime()
	{
		Bluetooth peer = Peer();
		RecordingNetworkView view = peer.gameObject.AddComponent<RecordingNetworkView>();
		BluetoothMessage ping = new BluetoothMessage();
		ping.Write((byte)PacketTypes.PING);
		ping.Write(12.25f);
		Receive(peer, ping);
		// The pong comes back as one byte array: its type byte, the ping's 12.25 echoed, then this
		// peer's Time.time.
		BluetoothMessage pong = new BluetoothMessage((byte[])Assert.Single(view.Sent)[0]);
		Assert.Equal((byte)PacketTypes.PONG, pong.ReadByte());
		Assert.Equal(12.25f, pong.ReadFloat());
		Assert.Equal(Time.time, pong.ReadFloat());
	}

	[Fact]
	public void ServerWithTheAdapterOffTurnsItOnAndBringsTheNetworkUp()
	{
		// With BT_ADAPTER set to off the adapter reports itself disabled, as the first assert
		// shows. Starting as a server must switch it on and then open the network.
		System.Environment.SetEnvironmentVariable("BT_ADAPTER", "off");
		System.Environment.SetEnvironmentVariable("BT_LINK_PORT", "28171");
		try
		{
			Assert.False(BluetoothAndroid.IsBluetoothEnabled());
			string log = Logged(() =>
			{
				Assert.True(Bluetooth.StartBTPeerWithPickerAndroid(true, NetConstants.GAME_VERSION));
				Engine.Run(0.2f);
			});
			Assert.Contains("onBluetoothAdapterEnabled()", log);
			Assert.Contains("onBluetoothListeningStarted()", log);
			Assert.True(BluetoothAndroid.IsBluetoothEnabled());
			Assert.Equal(NetworkPeerType.Server, Network.peerType);
		}
		finally
		{
			// Stopping the peer and the link, and clearing the variables, runs even when an assert
			// fails, so no server is left up for the next test.
			Logged(Bluetooth.StopBTPeer);
			BluetoothAndroid.Disconnect();
			System.Environment.SetEnvironmentVariable("BT_ADAPTER", null);
			System.Environment.SetEnvironmentVariable("BT_LINK_PORT", null);
		}
	}

	[Fact]
	public void CompareGameVersionsOnItsCases()
	{
		Bluetooth peer = Peer();
		// Against the local 2.1.0, an equal version gives 0 and an older one gives 1. A newer one
		// gives 2 whether its minor or its major number is higher, and a version that is not three
		// numbers gives 3.
		Assert.Equal(0, peer.CompareGameVersions("2.1.0"));
		Assert.Equal(2, peer.CompareGameVersions("2.5.0"));
		Assert.Equal(1, peer.CompareGameVersions("1.9.9"));
		Assert.Equal(2, peer.CompareGameVersions("3.0.0"));
		Assert.Equal(3, peer.CompareGameVersions("2.1"));
		Assert.Equal(3, peer.CompareGameVersions("x.1.0"));
	}

	[Fact]
	public void ObserverIdsFollowThePlayerAndResetOnStop()
	{
		Peer();
		// Player 1, the player after start, gets 1001. After playerID is set to 2 it is 2002, and
		// stopping the peer brings it back to 1001.
		Assert.Equal(1001, Bluetooth.GeneratePlayerObserverID());
		Bluetooth.playerID = 2;
		Assert.Equal(2002, Bluetooth.GeneratePlayerObserverID());
		Logged(Bluetooth.StopBTPeer);
		Assert.Equal(1001, Bluetooth.GeneratePlayerObserverID());
	}

	[Fact]
	public void NetCallReachesTheObserversMethod()
	{
		Bluetooth peer = Peer();
		Robot robot = Place<Robot>("robot");
		robot.gameObject.AddComponent<NetObserver>().SetID(2001);
		BluetoothMessage call = new BluetoothMessage();
		call.Write((byte)PacketTypes.NET_CALL);
		call.Write(2001);
		call.Write("TakeHit");
		NetUtilities.extractParametersWithByteTypePrefix(ref call, new object[] { 15 });
		Logged(() => Receive(peer, call));
		Assert.Equal(15, robot.Damage);

		// Destroying the object removes its observer from AllObservers, so the same call
		// afterwards is only logged as an unknown id.
		Object.Destroy(robot.gameObject);
		Assert.Empty(NetObserver.AllObservers);
		Assert.Contains("Observers does not contain an observer with id of 2001", Logged(() => Receive(peer, call)));
	}

	[Fact]
	public void NetInstantiationAndDestroyReachThisPeer()
	{
		Bluetooth peer = Peer();
		BluetoothMessage msg = new BluetoothMessage();
		msg.Write((byte)PacketTypes.NET_INSTANTIATION);
		msg.Write("robots/opponent");
		msg.Write(2001);
		Receive(peer, msg);
		// The spawned object is named by resource path, an underscore and the id, and its observer
		// is marked as not this peer's.
		NetObserver observer = GameObject.Find("robots/opponent_2001").GetComponent<NetObserver>();
		Assert.Equal(2001, observer.ID);
		Assert.False(observer.IsMine);

		BluetoothMessage destroy = new BluetoothMessage();
		destroy.Write((byte)PacketTypes.NET_DESTROY);
		destroy.Write(2001);
		Receive(peer, destroy);
		Assert.Null(GameObject.Find("robots/opponent_2001"));
		Assert.Empty(NetObserver.AllObservers);
	}

	[Fact]
	public void StartingAgainLeavesOnlyTheNewPeersHandlers()
	{
		Peer();
		Bluetooth second = Peer();
		// The event is private and static, so it is read by reflection. Only one handler is left,
		// owned by the second peer, which shows the first peer's handler was removed.
		System.Delegate handlers = (System.Delegate)typeof(Bluetooth).GetField("onBluetoothClientConnectedEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		Assert.Same(second, Assert.Single(handlers.GetInvocationList()).Target);
	}
}
