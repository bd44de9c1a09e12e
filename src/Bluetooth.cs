/*
 * Runs a two-player Android Bluetooth session by pairing the BluetoothAndroid plugin with Unity's
 * legacy networking. The Bluetooth link is set up first. The host then starts a Unity server, and
 * the client connects to it on the loopback address using the same port number given to the
 * plugin. Messages built here are serialized into BluetoothMessage byte arrays and sent to the
 * other side as a GetAndroidUdpMessage RPC. ProcessDataMessage routes each one by its leading
 * packet-type byte to ID assignment, custom packets, networked calls, NetObserver creation or
 * destruction, or ping timing. One persistent instance, made by CreateInstance, holds the
 * NetworkView, while player ID, roles, the observer table and the listeners are static and are
 * reset by StopBTPeer.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Fathom.Network;

//-------------------------------------------------------------------
public enum BTSendType{
	/// <summary>
	/// SendCustomPacket picks this value from its NetDeliveryMethod: the three reliable methods map
	/// to RELIABLE, and every other method maps to UNRELIABLE.
	/// </summary>
	RELIABLE,
	UNRELIABLE
};

//-------------------------------------------------------------------
public delegate void customMessageReceivedHandler(string customMessageType, object[] parameters);

//-------------------------------------------------------------------
public delegate void GameStateUpdateMessageReceivedHandler(object[] parameters);

public class Bluetooth : MonoBehaviour {

	/// <summary>
	/// Set to HOST or CLIENT by BTPeerConnected and the plugin connect handlers, and to NONE by
	/// StopBTPeer.
	/// </summary>
	public static PeerType peerType = PeerType.HOST;
	
	/// <summary>
	/// While false, Update leaves queued disconnect IDs in the buffer; they are delivered in a
	/// later frame once this is true again.
	/// </summary>
	public static bool MessageQueueRunning = true;
	
	/// <summary>
	/// Set by both start methods and cleared when the picker is dismissed. While set,
	/// BTPeerConnected derives roles by comparing peer IDs instead of sending ASSIGN_ID.
	/// </summary>
	private static bool UsingPeerPicker = false;
	
	/// <summary>
	/// This device's own ID, stored by SetPeerID. BTPeerConnected parses it as an integer, so it
	/// must be numeric before a peer connects while the picker is in use.
	/// </summary>
	private static string peerID = string.Empty;
	
	/// <summary>
	/// When true, pausing the app raises no lost-focus notifications.
	/// </summary>
	public static bool PersistWhenFocusLost = false;
	
	/// <summary>
	/// Incremented by each connect handler and decremented by BTPeerDisconnected, which never lets
	/// it go below zero; StopBTPeer resets it.
	/// </summary>
	private static int connectionsCount = 0;
	
	public static Action<string> PlayerConnectedListener;
	public static Action<string> PlayerDisconnectedListener;
	public static Action<string, string> InviteListener;
	public static Action<string> InviteAcceptedListener;
	public static Action<string> InviteRejectionListener;
	public static Action PeerDiscoveryTimeoutListener;
	public static Action PeerLostFocusListener;
	public static Action OpponentVersionOutdatedListener;
	public static Action PlayerVersionOutdatedListener;
	public static Action IncompatibleVersionListener;
	
	/// <summary>
	/// Stored by the start methods, sent by SendGameVersion, and compared field by field in
	/// CompareGameVersions.
	/// </summary>
	protected static volatile string gameVersion;
	protected static volatile string deviceName;
	
	public static bool VersionCompared = false;
	
	public static iCustomMessageProcessor customMessageProcessor;
	
	private static System.ComponentModel.ByteConverter bConverter;
	private static System.Text.Encoding encoding;
	
	/// <summary>
	/// The same number is passed to the plugin's server and connect calls and to Unity's
	/// InitializeServer and Connect, so both layers use one port.
	/// </summary>
	private static int AndroidUDPPort = 28000;
	
	public bool idAssigned;
	
	/// <summary>
	/// Records whether a server or a client start was requested while the adapter was off.
	/// onBluetoothAdapterEnabled acts on it once and then resets it to None.
	/// </summary>
	private static BluetoothMultiplayerMode _desiredMode = BluetoothMultiplayerMode.None;
	
	/// <summary>
	/// The peer's Time.time as carried in the most recent PONG.
	/// </summary>
	private float remoteTime;
	
	private BluetoothMessage inc_Msg;
	
	/// <summary>
	/// A rolling window of one-way latency estimates in seconds, kept at 100 entries or fewer by
	/// AddPingTime.
	/// </summary>
	private List<float> pingTimes = new List<float>();
	
	private Stack<string> connectedPlayerBuffer = new Stack<string>();
	/// <summary>
	/// Filled by BTPeerDisconnected and drained in Update, so PlayerDisconnectedListener runs from
	/// the frame loop. Because it is a stack, several IDs queued within one frame come out newest
	/// first.
	/// </summary>
	private Stack<string> disconnectedPlayerBuffer = new Stack<string>();
	
	private static UdpClient UdpConnection;
	
	private bool ABTStarted;
	private bool AndroidBTClientConnected;
	private bool AndroidBTServerConnected;
	/// <summary>
	/// Set through SetAndroidBTConnected and cleared by StopBTPeer or when a start method closes an
	/// old network. OnApplicationPause notifies the override's lost-focus listener only while this
	/// is true.
	/// </summary>
	private bool ConnectedToUDPBridge;
	private bool isSelectionScreen;
	
	/// <summary>
	/// Set by onBluetoothAdapterEnableFailed and reset by onBluetoothAdapterEnabled and
	/// StartBTPeerWithPickerAndroid, which returns false when it finds this set.
	/// </summary>
	private bool AndroidOSRequestCanceled;
	/// <summary>
	/// Set once the user picks a device from the plugin's list; GetAndroidDevicePicked reports it.
	/// </summary>
	private bool AndroidDevicePicked;
	
	/// <summary>
	/// Start subscribes this instance's handlers to eleven of these events; the three discovery
	/// events get no handler here. CleanUpListeners drops every subscriber.
	/// </summary>
	public static event Action onBluetoothListeningStartedEvent;
	public static event Action onBluetoothListeningCanceledEvent;
	public static event Action onBluetoothAdapterEnabledEvent;
	public static event Action onBluetoothAdapterEnableFailedEvent;
	public static event Action onBluetoothAdapterDisabledEvent;
	public static event Action<string> onBluetoothConnectedToServerEvent;
	public static event Action<string> onBluetoothConnectToServerFailedEvent;
	public static event Action<string> onBluetoothDisconnectedFromServerEvent;
	public static event Action<string> onBluetoothClientConnectedEvent;
	public static event Action<string> onBluetoothClientDisconnectedEvent;
	public static event Action<string> onBluetoothDevicePickedEvent;
	public static event Action onBluetoothDiscoveryStartedEvent;
	public static event Action onBluetoothDiscoveryFinishedEvent;
	public static event Action<string> onBluetoothDiscoveryDeviceFoundEvent;
	
	//-------------------------------------------------------------------
	public static string GameVersion{
		get { return gameVersion; }
	}
	
	//-------------------------------------------------------------------
	public static string DeviceName{
		get { return deviceName; }
	}
	
	/// <summary>
	/// Unity's overloaded comparison makes this false both before creation and after the instance's
	/// object has been destroyed.
	/// </summary>
	public static bool HasInstance{
		get {return _instance != null;}
	}
	
	//-------------------------------------------------------------------
	public float RemoteTime {
		// Adds the average one-way latency to the peer's clock value from the last PONG. This
		// estimates the peer's clock when that reply arrived; the value does not advance between
		// pongs.
		get { return remoteTime + PingTime; }
	}
	
	//-------------------------------------------------------------------
	public float PingTime {
		get {
			// With no samples the division is 0 / 0, which gives NaN for floats.
			float total = 0;
			for(int i = 0; i < pingTimes.Count; i++)
			{
				total += pingTimes[i];
			}
			return total / pingTimes.Count;
		}
	}
	
	//-------------------------------------------------------------------
	private void AddPingTime(float t)
	{
		// Once a 101st sample arrives, the oldest is removed; for example, 100 samples plus one
		// more leaves samples 2 through 101.
		pingTimes.Add(t);
		if(pingTimes.Count > 100)
		{
			pingTimes.RemoveAt(0);
		}
	}
	
	//-------------------------------------------------------------------
	private void Start()
	{
		if (ABTStarted == false)
		{
			BluetoothAndroid.SetVerboseLog(true);
			Debug.Log("Initiating Bluetooth Android Service, Setting Up UUID");
			Debug.Log("UUID set");
		}
		
		// OnDestroy removes exactly this set of subscriptions.
		onBluetoothListeningStartedEvent += onBluetoothListeningStarted;
		onBluetoothListeningCanceledEvent += onBluetoothListeningCanceled;
		onBluetoothAdapterEnabledEvent += onBluetoothAdapterEnabled;
		onBluetoothAdapterEnableFailedEvent += onBluetoothAdapterEnableFailed;
		onBluetoothAdapterDisabledEvent	+= onBluetoothAdapterDisabled;
		onBluetoothConnectedToServerEvent += onBluetoothConnectedToServer;
		onBluetoothConnectToServerFailedEvent += onBluetoothConnectToServerFailed;
		onBluetoothDisconnectedFromServerEvent += onBluetoothDisconnectedFromServer;
		onBluetoothClientConnectedEvent	+= onBluetoothClientConnected;
		onBluetoothClientDisconnectedEvent	+= onBluetoothClientDisconnected;
		onBluetoothDevicePickedEvent += onBluetoothDevicePicked;
	}
	
	//-------------------------------------------------------------------
	private void OnDestroy()
	{
		// A destroyed instance's handlers leave the static events, so a new instance's run alone.
		onBluetoothListeningStartedEvent -= onBluetoothListeningStarted;
		onBluetoothListeningCanceledEvent -= onBluetoothListeningCanceled;
		onBluetoothAdapterEnabledEvent -= onBluetoothAdapterEnabled;
		onBluetoothAdapterEnableFailedEvent -= onBluetoothAdapterEnableFailed;
		onBluetoothAdapterDisabledEvent -= onBluetoothAdapterDisabled;
		onBluetoothConnectedToServerEvent -= onBluetoothConnectedToServer;
		onBluetoothConnectToServerFailedEvent -= onBluetoothConnectToServerFailed;
		onBluetoothDisconnectedFromServerEvent -= onBluetoothDisconnectedFromServer;
		onBluetoothClientConnectedEvent -= onBluetoothClientConnected;
		onBluetoothClientDisconnectedEvent -= onBluetoothClientDisconnected;
		onBluetoothDevicePickedEvent -= onBluetoothDevicePicked;
	}
	
	//-------------------------------------------------------------------
	[RPC]
	void GetAndroidUdpMessage(byte[] content)
	{
		// Receives the payload of AndroidSendUdpData's RPC. Empty arrays are ignored, and every
		// other payload is decoded by ProcessDataMessage.
		if (content.Length > 0)
		{			
			
			BluetoothMessage inc_Msg = new BluetoothMessage(content);
			if (inc_Msg != null)
			{
				ProcessDataMessage(ref inc_Msg);
			}
		}
	}
	
	//-------------------------------------------------------------------
	public static void AndroidSendUdpData(byte[] data)
	{
		// Sends the payload as an RPC to every other connected Unity peer. Nothing is sent until a
		// NetworkView exists, and only InstantiateNetwork or ConnectToNetwork adds one.
		if (_instance != null && _instance.networkView != null)
			_instance.networkView.RPC("GetAndroidUdpMessage", RPCMode.Others, data);
	}

	//-------------------------------------------------------------------
	public static int ConnectionsCount{
		get { return connectionsCount; }
	}

	static Bluetooth _instance;
	
	//-------------------------------------------------------------------
	public static Bluetooth Instance{
		get{
			// Unity's bool conversion treats a destroyed instance as null, so a fresh instance is
			// created after StopBTPeer. Callers therefore never get null here.
			if(!_instance)
				_instance = CreateInstance();
					
			return _instance;
		}
	}
	
	//-------------------------------------------------------------------
	public static Bluetooth CreateInstance(){
		// An existing instance is destroyed first. Unity carries out the destroy at the end of the
		// frame, and the old instance's OnDestroy then unsubscribes its handlers.
		if(_instance)
			GameObject.Destroy(_instance.gameObject);

		GameObject go = new GameObject("Bluetooth");
		go.transform.position = Vector3.zero;
		// Keeps the object, and the NetworkView added to it later, alive across scene loads.
		DontDestroyOnLoad(go);
		_instance = go.AddComponent<Bluetooth>();
		
		// These shared helpers are rebuilt on every creation. StopBTPeer nulls
		// customMessageProcessor, and this is the only place shown that sets it again.
		bConverter = new ByteConverter();
		encoding = new UTF8Encoding();
		customMessageProcessor = new BluetoothCustomMessageProcessorOverride();
		
		return _instance;
	}
	
	//-------------------------------------------------------------------
	private void Update () {
		// Delivers disconnects pushed by BTPeerDisconnected, one listener call per queued ID.
		if(MessageQueueRunning){
			string playerID = string.Empty;
			
			while(disconnectedPlayerBuffer.Count > 0){
				playerID = disconnectedPlayerBuffer.Pop();
				if(PlayerDisconnectedListener != null){
					PlayerDisconnectedListener(playerID);
				}
			}
		}
	}
	
	//-------------------------------------------------------------------
	private IEnumerator TimeHeartBeat(){
		yield break;
	}
	
	//-------------------------------------------------------------------
	public static void StartBTPeerWithPicker(string _gameVersion, bool persistWhenFocusLost = false){
		// The observer table is seeded from NetObserver.AllObservers only when it is empty, so
		// objects registered before the session starts can be addressed by ID.
		if(observers == null || observers.Count == 0){
			for(int i = 0, max = NetObserver.AllObservers.Count; i < max; i++){
				observers.Add(NetObserver.AllObservers[i].ID, NetObserver.AllObservers[i]);
			}
		}
		PersistWhenFocusLost = persistWhenFocusLost;
		
		deviceName = SystemInfo.deviceModel;
		
		UsingPeerPicker = true;
		// Replaces any earlier instance before the version is stored and the coroutine is started
		// on the new one.
		CreateInstance();
		gameVersion = _gameVersion;
		_instance.StartCoroutine(_instance.TimeHeartBeat());
	}
	
	//-------------------------------------------------------------------
	public static bool StartBTPeerWithPickerAndroid(bool isServer, string _gameVersion, bool persistWhenFocusLost = false){
		if(observers == null || observers.Count == 0){
			for(int i = 0, max = NetObserver.AllObservers.Count; i < max; i++){
				observers.Add(NetObserver.AllObservers[i].ID, NetObserver.AllObservers[i]);
			}
		}
		PersistWhenFocusLost = persistWhenFocusLost;
		
		UsingPeerPicker = true;
		gameVersion = _gameVersion;
		CreateInstance();
		
		// Both flags are reset on the new instance before any plugin request. The return value
		// reflects only whether onBluetoothAdapterEnableFailed has set the cancel flag by the time
		// of the check below.
		_instance.AndroidOSRequestCanceled = false;
		_instance.AndroidDevicePicked = false;
		
		if(BluetoothAndroid.IsBluetoothEnabled())
		{
			// A Unity network left over from an earlier session is closed before the Bluetooth
			// server or device list is started.
			if(Network.peerType != NetworkPeerType.Disconnected)
			{
				_instance.DisconnectNetwork();
				_instance.ConnectedToUDPBridge = false;
			}
				
			if(isServer)
			{
				BluetoothAndroid.InitializeServer((ushort)AndroidUDPPort);
			}
			else
			{
				BluetoothAndroid.ShowDeviceList();
			}
		} else {
			// With the adapter off, the requested role is remembered here and the start is
			// completed later in onBluetoothAdapterEnabled.
			if(isServer)
				_desiredMode = BluetoothMultiplayerMode.Server;
			else
				_desiredMode = BluetoothMultiplayerMode.Client;
			
			BluetoothAndroid.RequestBluetoothEnable();
			
		}
		
		Debug.Log("RequestCanceled: " + _instance.AndroidOSRequestCanceled);
		
		if(_instance.AndroidOSRequestCanceled == true)
			return false;
		else 
			return true;
	}
	
	//-------------------------------------------------------------------
	public static void StopBTPeer(){
		// Clears the static session state listed below and destroys the instance. Afterwards the
		// observer table is empty, the observer counter restarts (so the next host ID is 1001),
		// and playerID returns to 1.
		Debug.Log("UNITY: Stopping BT Peer");
		// Clears all listeners first; ProcessGameVersionAndroid keeps its own copy of
		// IncompatibleVersionListener before calling this method, so it can still call it.
		CleanUpListeners();
		ReceivedBTHost.ClearAll();
		ReceivedBTInvite.ClearInvite();
		MultiplayerData.PlayerNumber = 0;
		observers.Clear();
		MyObserverCount = 0;
		customMessageProcessor = null;
		
		CustomPacket.ClearPackets();
		peerType = PeerType.NONE;
		MultiplayerData.Type = MultiplayerType.NONE;
		connectionsCount = 0;
		
		if(_instance != null)
		{
			if(Network.peerType != NetworkPeerType.Disconnected)
			{
				_instance.DisconnectNetwork();
			}
				
			_instance.AndroidBTClientConnected = false;
			_instance.AndroidBTServerConnected = false;
			_instance.ConnectedToUDPBridge = false;
			_instance.isSelectionScreen = false;
			GameObject.Destroy(_instance.gameObject);
		}
		_instance = null;
		playerID = 1;
	}
	
	//-------------------------------------------------------------------
	private static void CleanUpListeners(){
		// Nulls both the public listener fields and the static events, which also drops the
		// instance handlers that Start subscribed.
		PlayerConnectedListener = null;
		PlayerDisconnectedListener = null;
		InviteListener = null;
		InviteAcceptedListener = null;
		InviteRejectionListener = null;
		PeerDiscoveryTimeoutListener = null;
		PeerLostFocusListener = null;
		OpponentVersionOutdatedListener = null;
		PlayerVersionOutdatedListener = null;
		IncompatibleVersionListener = null;
		onBluetoothListeningStartedEvent = null;
		onBluetoothListeningCanceledEvent = null;
		onBluetoothAdapterEnabledEvent = null;
		onBluetoothAdapterEnableFailedEvent = null;
		onBluetoothAdapterDisabledEvent = null;
		onBluetoothConnectedToServerEvent = null;
		onBluetoothConnectToServerFailedEvent = null;
		onBluetoothDisconnectedFromServerEvent = null;
		onBluetoothClientConnectedEvent	= null;
		onBluetoothClientDisconnectedEvent = null;
		onBluetoothDevicePickedEvent = null;
		onBluetoothDiscoveryStartedEvent = null;
		onBluetoothDiscoveryFinishedEvent = null;
		onBluetoothDiscoveryDeviceFoundEvent = null;
	}
	
	//-------------------------------------------------------------------
	public void PlayerDismissedPeerPicker(){
		Debug.Log("Peer Picker Dismissed");
		// Clears the picker flag before the full teardown in StopBTPeer.
		UsingPeerPicker = false;
		StopBTPeer();
	}

	//-------------------------------------------------------------------
	public void ConnectionAttempt(string concatenatedPeerInfo){
		// Expects "name,id". For example, "Pad,42" passes "Pad" and "42" to InviteListener. The
		// string needs at least one comma, and anything after a second comma is ignored.
		string[] split = concatenatedPeerInfo.Split(new char[]{','});
		string name = split[0];
		string id = split[1];
		
		if (InviteListener != null)		
			InviteListener(name, id);
	}
	
	//-------------------------------------------------------------------
	public void SetPeerID(string peerID){
		Bluetooth.peerID = peerID;
	}
	
	//-------------------------------------------------------------------
	public void BTPeerConnected(string peerID){
		Debug.Log("BT PEER CONNECTED with ID " + peerID);
		// Compares the two peer IDs as integers, and the larger becomes host. For example, own "7"
		// against other "3" makes this device player 1 (HOST), while own "3" makes it player 2
		// (CLIENT). Equal IDs also give CLIENT.
		if(UsingPeerPicker){
			int peerNum = int.Parse(Bluetooth.peerID);
			int otherPeerNum = int.Parse(peerID);
			if(peerNum > otherPeerNum){
				Bluetooth.playerID = 1;
				Bluetooth.peerType = PeerType.HOST;
			}
			else{
				Bluetooth.playerID = 2;
				Bluetooth.peerType = PeerType.CLIENT;
			}
			
			// PlayerNumber is zero-based, so player 1 maps to 0 and player 2 maps to 1.
			MultiplayerData.PlayerNumber = Bluetooth.playerID - 1;
		}
			
		// Only a host chosen without the picker sends ASSIGN_ID. With the picker, both sides
		// already derived their IDs above.
		if(Bluetooth.peerType == PeerType.HOST && !UsingPeerPicker){
			AssignPlayerID(peerID);
		}
			
		_instance.idAssigned = true;
		
		// The game version is sent half a second later through SendGV.
		StartCoroutine(SendGV()); 
		connectionsCount++;
		
		if(Globals.gRGAEnable){
			RalletecMobileAnalyticsManager.getInstance().SendEvent("MP_BT_invite", "accept", string.Empty, string.Empty, string.Empty);
		}
	}
	
	//-------------------------------------------------------------------
	private void SendGameVersion()
	{
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.GAME_VERSION);
		out_Msg.Write(GameVersion);
		AndroidSendUdpData(out_Msg.Data);
	}
	
	//-------------------------------------------------------------------
	IEnumerator SendGV()
	{
		yield return new WaitForSeconds(0.5f);
		SendGameVersion();
	}
	
	//-------------------------------------------------------------------
	public void BTPeerDisconnected(string peerID){
		Debug.Log("UNITY: BT PEER DISCONNECTED with ID " + peerID);
		// Only queues the ID here; Update raises the listener on a later frame.
		disconnectedPlayerBuffer.Push(peerID);
		connectionsCount = Mathf.Max(0, connectionsCount - 1);
	}
	
	//-------------------------------------------------------------------
	public void BTPeerUnavailable(string peerID){
		ReceivedBTHost.RemoveHost(peerID);
	}
	
	//-------------------------------------------------------------------
	public static void SendCustomPacket(CustomPacket type, bool buffered, NetDeliveryMethod sendMethod, params object[] parameters){
		// Wire layout: a CUSTOM_PACKET byte, the packet's byte code, then each parameter with a
		// type-prefix byte. ProcessDataMessage reads the fields back in this order.
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.CUSTOM_PACKET);
		out_Msg.Write((byte)type);
		
		NetUtilities.extractParametersWithByteTypePrefix(ref out_Msg, parameters);
		
		BTSendType sendType = BTSendType.UNRELIABLE;
		
		// Collapses the delivery methods into the two BTSendType values described at the enum.
		switch(sendMethod){
		case NetDeliveryMethod.ReliableUnordered:
			sendType = BTSendType.RELIABLE;
			break;
		case NetDeliveryMethod.ReliableSequenced:
			sendType = BTSendType.RELIABLE;
			break;
		case NetDeliveryMethod.ReliableOrdered:
			sendType = BTSendType.RELIABLE;
			break;
		case NetDeliveryMethod.Unreliable:
		default:
			sendType = BTSendType.UNRELIABLE;
				break;
		}
		
		SendBTData(out_Msg.Data, sendType);
	}
	
	//-------------------------------------------------------------------
	public static void SendMessage(BluetoothMessage msg, BTSendType sendType){
		AndroidSendUdpData(msg.Data);
	}
	
	//-------------------------------------------------------------------
	public static void SendBTData(byte[] data, BTSendType sendType){
		AndroidSendUdpData(data);
	}
	
	//-------------------------------------------------------------------
	private static void SendBTDataReliable(byte[] data){
		
	}
	
	//-------------------------------------------------------------------
	private static void SendBTDataUnreliable(byte[] data){				
		
	}
	
	//-------------------------------------------------------------------
	public void ReceiveData(string dataString){
		// Turns the string into bytes with the UTF-8 encoder created in CreateInstance, then
		// decodes it like any binary payload.
		byte[] data = encoding.GetBytes(dataString);
		BluetoothMessage inc_Msg = new BluetoothMessage(data);
		ProcessDataMessage(ref inc_Msg);
	}
	
	//-------------------------------------------------------------------
	public void DisconnectFromnPeers(){
		Debug.Log("DISCONNECT FROM PEERS");
		// Goes through Instance, which creates an instance first if none exists.
		if(Instance != null)
			Instance.DisconnectNetwork();
	}
	
	//-------------------------------------------------------------------
	private BluetoothMessage GetMessage(){
		return null;
	}
	
	//-------------------------------------------------------------------
	public static bool tmpPosIsOutOfSync = false;
	public static byte tmpState = 0;
	public static void SendTransformState(Vector3 position, Vector3 rotation, float currentHealth, CharacterState state){
		// Sends only when a caller has set tmpPosIsOutOfSync, and clears the flag afterwards, so
		// each send needs the flag set again.
		if(!tmpPosIsOutOfSync)
			return;
			
		
		// Payload order on the wire: sender time, tmpState, position x/y/z, rotation x/y/z, then
		// health.
		SendCustomPacket(GlobalPackets.ROBOT_ANIM_STATE, false, NetDeliveryMethod.ReliableOrdered,
			Time.time, tmpState, position.x, position.y, position.z, 
				rotation.x, rotation.y, rotation.z, currentHealth);
		tmpPosIsOutOfSync = false;
	}
	
	[RPC] 
	public void ProcessGameVersionAndroid(string version){
		// Called by RPC from the other side's Unity connect handlers. A matching version notifies
		// PlayerConnectedListener with an empty string and sets VersionCompared; any other string
		// ends the session.
		if (version == NetConstants.GAME_VERSION)
		{
			Debug.Log("Same Versions");
						
			if(PlayerConnectedListener != null){
				Debug.Log("PlayerConnectedListener is not null");
				PlayerConnectedListener(string.Empty);
			}
			
			VersionCompared = true;
			
		} else {
			Debug.Log("Different Versions");
			// Copied before StopBTPeer, because CleanUpListeners nulls the field and the
			// incompatibility notice must still reach its subscriber.
			Action incompatibleListener = IncompatibleVersionListener;
			StopBTPeer();
			if(incompatibleListener != null)
				incompatibleListener();
		}
	}
	
	//-------------------------------------------------------------------
	public void ProcessGameVersion(ref BluetoothMessage inc_Msg){
		
	}
	
	//-------------------------------------------------------------------
	private void AssignPlayerID(string peerID){
		// The host takes ID 1 and tells the peer to use 2; ProcessReceivePlayerID applies that
		// value on the other side.
		playerID = 1;
		int clientID = 2;
		
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.ASSIGN_ID);
		out_Msg.Write(clientID);
		
		SendBTData(out_Msg.Data, BTSendType.RELIABLE);
	}
	
	//-------------------------------------------------------------------
	public static void SendNetDestroy(int observerID){
		// The receiver destroys the GameObject of the observer with this ID and ignores IDs it
		// does not know.
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.NET_DESTROY);
		out_Msg.Write(observerID);
		SendBTData(out_Msg.Data, BTSendType.RELIABLE);
	}
	
	//-------------------------------------------------------------------
	public int CompareGameVersions(string _version){
		//Return  0 if gameVersion == _version
		//Return  1 if gameVersion > _version
		//Return  2 if gameVersion < _version
		//Return  3 if the versions cannot be compared
		
		if(gameVersion == _version) return 0;
		
		// Example: "1.2.10" against "1.3.0" splits into three fields each. The first fields match,
		// and 2 < 3 in the second field, so the result is 2. A two-field version such as "1.2"
		// returns 3.
		string[] thisSplit = gameVersion.Split(new char[]{'.'});
		string[] otherSplit = _version.Split(new char[]{'.'});
		
		//We're making the assumption we're using x.xx.xx format
		if(thisSplit.Length != 3 || otherSplit.Length != 3) return 3;
		
		int thisNum = 0;
		int otherNum = 0;
		
		bool thisBool = false;
		bool otherBool = false;
		
		// The fields are compared in turn; the first that differs decides.
		for(int i = 0; i < 3; i++){
			// A non-numeric field returns 3 only when no earlier field already differed; for
			// example, "2.a.0" against "1.b.0" returns 1.
			thisBool = int.TryParse(thisSplit[i], out thisNum);
			otherBool = int.TryParse(otherSplit[i], out otherNum);
			
			if(thisBool && otherBool){
				if(thisNum == otherNum) continue;
				if(thisNum > otherNum) return 1;
				return 2;
			}
			return 3;
		}
		// Reached when the strings differ but all three fields are numerically equal, as with
		// "1.02.3" and "1.2.3".
		return 0;
	}
	
	//-------------------------------------------------------------------
	private void ProcessDataMessage(ref BluetoothMessage inc_Msg){
		// Every message starts with a PacketTypes byte. Types without a case, and cases with an
		// empty body, are consumed with no effect.
		PacketTypes type = (PacketTypes)inc_Msg.ReadByte();
		
		switch(type){
		case PacketTypes.ASSIGN_ID:
			ProcessReceivePlayerID(ref inc_Msg);
			break;
		case PacketTypes.CONNECTION_LISTENER:
			//do nothing
			break;
		case PacketTypes.CUSTOM_PACKET:
			if(customMessageProcessor == null){
				Debug.LogWarning("Peer received a custom message but does not have a custom message processor set");
				break;
			}
			// The second byte selects the CustomPacket, whose value string names the message for
			// the processor. The remaining bytes are the type-prefixed parameters.
			byte packetType = inc_Msg.ReadByte();
			
			string packetAttribute = ((CustomPacket)packetType).value;
			
			if(inc_Msg != null){
				customMessageProcessor.ProcessCustomMessage(packetAttribute, NetUtilities.GetParameterObjectArray(ref inc_Msg));
			}
			break;
		case PacketTypes.GAME_STATE_UPDATE:
			break;
		case PacketTypes.GET_BUFFERED:
			break;
		case PacketTypes.NET_CALL:
			ProcessNetCall(ref inc_Msg);
			break;
		case PacketTypes.NET_DESTROY:
			// The observer's object goes on this device too; its NetObserver leaves the table as it
			// is destroyed.
			int destroyID = inc_Msg.ReadInt32();
			if(observers.ContainsKey(destroyID))
				GameObject.Destroy(observers[destroyID].gameObject);
			break;
		case PacketTypes.NET_INSTANTIATION:
			ProcessNetInstantiation(ref inc_Msg);
			break;
		case PacketTypes.GAME_VERSION:
			ProcessGameVersion(ref inc_Msg);
			break;
		case PacketTypes.PING:
			// Replies with the sender's own timestamp echoed back plus this device's Time.time, so
			// the sender can measure the round trip and read this clock.
			BluetoothMessage out_Pong = new BluetoothMessage();
			out_Pong.Write((byte)PacketTypes.PONG);
			out_Pong.Write(inc_Msg.ReadFloat());
			out_Pong.Write(Time.time);
			SendBTData(out_Pong.Data, BTSendType.UNRELIABLE);
			break;
		case PacketTypes.PONG:
			// Round trip is now minus the echoed send time, and half of it is stored. For example,
			// a ping sent at 10.0 whose pong arrives at 10.2 adds 0.1.
			float pingTime = Time.time - inc_Msg.ReadFloat();
			remoteTime = inc_Msg.ReadFloat();
			AddPingTime(pingTime / 2);
			break;
		}
	}
	
	//-------------------------------------------------------------------
	public void ProcessTestMessage(ref BluetoothMessage inc_Msg){
		// The payload carries the sender ID as a string; int.Parse throws if it is not numeric.
		int senderID = int.Parse(inc_Msg.ReadString());
		Debug.Log(senderID);
	}
	
	//-------------------------------------------------------------------
	private static Dictionary<int, NetObserver> observers = new Dictionary<int, NetObserver>();
	
	//-------------------------------------------------------------------
	public static void AddObserver(NetObserver addThis){
		// A new ID is added. For a duplicate ID, a live existing entry is kept with a warning,
		// while a dead entry is replaced.
		if(observers.ContainsKey(addThis.ID) == false){
			observers.Add(addThis.ID, addThis);
		}
		else{
			// Unity's overloaded comparison makes a destroyed NetObserver equal to null, so stale
			// entries fall through to the replacement branch.
			if(observers[addThis.ID] != null){
				Debug.LogWarning(observers[addThis.ID].name + " already exists with ID of " + addThis.ID);
			}
			else{
				observers.Remove(addThis.ID);
				Debug.Log("Adding " + addThis.name + " with id: " + addThis.ID);
				observers.Add(addThis.ID, addThis); 
			}
		}
	}
	
	//-------------------------------------------------------------------
	public static void RemoveObserver(NetObserver removeThis){
		// Removing an ID that is not present leaves the table unchanged.
		observers.Remove(removeThis.ID);
	}
	
	//-------------------------------------------------------------------
	public static void SendNetCall(int netID, string method, params object[] parameters){
		// Layout: NET_CALL, target observer ID, method name, then the type-prefixed arguments, all
		// read back in that order by ProcessNetCall.
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.NET_CALL);
		out_Msg.Write(netID);
		out_Msg.Write(method);
		
		NetUtilities.extractParametersWithByteTypePrefix(ref out_Msg, parameters);
		
		SendBTData(out_Msg.Data, BTSendType.RELIABLE);
	}
	
	//-------------------------------------------------------------------
	private void ProcessNetCall(ref BluetoothMessage inc_Msg){
		int id = inc_Msg.ReadInt32();
		// An unknown ID ends processing before the method name and arguments are read.
		if(observers.ContainsKey(id) == false){
			Debug.Log("Observers does not contain an observer with id of " + id);
			return;
		}

		string methodToCall = inc_Msg.ReadString();
		Debug.Log("Method to call = " + methodToCall + " on " + id);
		object[] parameters = NetUtilities.GetParameterObjectArray(ref inc_Msg);
		// Hands the method name and decoded arguments to the matching observer's DispatchNetCall.
		observers[id].DispatchNetCall(methodToCall, parameters);
	}
	
	//-------------------------------------------------------------------
	private void ProcessNetInstantiation(ref BluetoothMessage inc_Msg){
		// Reads the prefab path and then the observer ID, the order SendNetInstantiation writes
		// them.
		string objectToInstantiate = inc_Msg.ReadString();
		int observerID = inc_Msg.ReadInt32();
		NetInstantiate(objectToInstantiate, observerID);
	}
	
	//-------------------------------------------------------------------
	public static GameObject NetInstantiate(string objectToInstantiate){					
		// Loads the prefab from Resources by path, tags it with a fresh local observer ID, and
		// tells the peer to create the same object under that ID. The name becomes path plus "_"
		// plus ID.
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(objectToInstantiate));
		NetObserver obsv = go.AddComponent<NetObserver>();
		obsv.SetID(GeneratePlayerObserverID());
		SendNetInstantiation(objectToInstantiate, obsv.ID);
		go.name = objectToInstantiate + "_" + obsv.ID;
		return go;
	}
	
	//-------------------------------------------------------------------
	private static GameObject NetInstantiate(string objectToInstantiate, int observerID){
		// Creates the remote copy under the sender's ID and marks it as not owned. It sends
		// nothing, so the instantiation is not echoed back to the sender.
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(objectToInstantiate));
		NetObserver obsv = go.AddComponent<NetObserver>();
		obsv.SetID(observerID);
		obsv.SetIsMine(false);
		go.name = objectToInstantiate + "_" + obsv.ID;
		return go;
	}
	
	//-------------------------------------------------------------------
	private static void SendNetInstantiation(string objectToInstantiate, int observerID){
		BluetoothMessage out_Msg = new BluetoothMessage();
		out_Msg.Write((byte)PacketTypes.NET_INSTANTIATION);
		out_Msg.Write(objectToInstantiate);
		out_Msg.Write(observerID);
		SendBTData(out_Msg.Data, BTSendType.RELIABLE);
	}
	
	//-------------------------------------------------------------------
	public static int playerID = 1; //host = 1, peer = 2;
	public static int MyObserverCount = 0;
	/// <summary>
	/// IDs are playerID times 1000 plus a running count. The host's objects get 1001, 1002 and so
	/// on, and the client's get 2001, 2002 and so on. The two ranges stay apart while each count is
	/// below 1000.
	/// </summary>
	public static int GeneratePlayerObserverID(){
		int id = 0;
		MyObserverCount++;
		id = playerID * 1000;
		id += MyObserverCount;
		return id;
	}
	
	//-------------------------------------------------------------------
	public void ProcessReceivePlayerID(ref BluetoothMessage inc_Msg){
		// Applies the ID sent by AssignPlayerID and keeps the zero-based PlayerNumber in step.
		int id = inc_Msg.ReadInt32();
	
		playerID = id;
		
		MultiplayerData.PlayerNumber = playerID - 1;
	}
	
	//-------------------------------------------------------------------
	private void OnApplicationPause(bool paused){
		Debug.Log("entered onapplicationpause()");
		// Fires only on pause, not on resume, and only when the session was not told to persist.
		if(paused && !PersistWhenFocusLost){
			if(PeerLostFocusListener != null)
				PeerLostFocusListener();
			
			if(_instance != null && _instance.ConnectedToUDPBridge)
				BluetoothCustomMessageProcessorOverride.PeerLostFocusListener();
		}
	}
	
	//-------------------------------------------------------------------
	void OnEnable()
    {
        Debug.Log("Bluetooth enabled");
    }
	
	//-------------------------------------------------------------------
    void OnDisable()
    {
        Debug.Log("Bluetooth disabled");
    }
	
	//-------------------------------------------------------------------
	public void OnPlayerConnected(NetworkPlayer player)
    {
		
        // Unity calls this on the server when a client connects. It announces the local player and
        // then sends this build's version for the peer to compare.
        Debug.Log("Player Connected!");
		
		BluetoothCustomMessageProcessorOverride.PlayerConnectedListener(Bluetooth.playerID.ToString());
		
		_instance.networkView.RPC ("ProcessGameVersionAndroid", RPCMode.Others, NetConstants.GAME_VERSION);
		
		try {
			// The catch absorbs the failure when the popup object or its component is absent.
			GameObject.Find("popup_message_screen").GetComponent<PopupMessageScreen>().ClosePopUpMessage();
		} catch {
			
		}
    }
 
   public void OnFailedToConnect(NetworkConnectionError error)
   {
        Debug.Log("Can't connect to the networking server");
		// A failed Unity connection also drops the Bluetooth link.
		BluetoothAndroid.Disconnect();
   }
 
   public void OnDisconnectedFromServer()
   {
        Debug.Log("Disconnected from server");
		BluetoothAndroid.Disconnect();
   }
 
   public void OnConnectedToServer()
   {
        // Client-side counterpart of OnPlayerConnected, with the same notification and version
        // RPC.
        Debug.Log("Connected to NServer!");
		
		BluetoothCustomMessageProcessorOverride.PlayerConnectedListener(Bluetooth.playerID.ToString());
		
		_instance.networkView.RPC ("ProcessGameVersionAndroid", RPCMode.Others, NetConstants.GAME_VERSION);
		try {
			GameObject.Find("popup_message_screen").GetComponent<PopupMessageScreen>().ClosePopUpMessage();
		} catch {
			
		}
   }
	
	//-------------------------------------------------------------------
	public void OnServerInitialized(){
			Debug.Log("OnServerInitialized");
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothListeningStarted(){
		Debug.Log("onBluetoothListeningStarted()");
		
		// The Unity server starts only if the discoverable request succeeds; otherwise the
		// Bluetooth link is dropped.
		if(BluetoothAndroid.RequestDiscoverable(30))
		{
			_instance.InstantiateNetwork();
		}
		else
		{
			BluetoothAndroid.Disconnect();
		}
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothListeningCanceled(){
		Debug.Log("onBluetoothListeningCanceled()");
		
		// Ends the session after WaitForScreen's one-second delay.
		StartCoroutine("WaitForScreen");
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothDevicePicked(string deviceInfoString){
		
		// Records the pick and connects to the chosen device's address on the shared port.
		// BluetoothDevice is built by parsing the plugin's info string.
		_instance.AndroidDevicePicked = true;
		
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothDevicePicked(): " + device.name + " [" + device.address + "]");
		BluetoothAndroid.Connect(device.address, (ushort)AndroidUDPPort);
	}
		
	//-------------------------------------------------------------------
	public void onBluetoothClientDisconnected(string deviceInfoString){
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothClientDisconnected(): " + device.name + " [" + device.address + "]");
		
		// With the robot selection object and its component present, teardown is delayed through
		// WaitForScreen. With no such object, or if the lookup throws, teardown is immediate. If
		// the object exists without the component, neither branch runs.
		try {
			
			GameObject go = GameObject.Find("new_mp_robot_selection");
			
			if (go != null)
			{
				NewMPRobotSelection nmrs = go.GetComponent<NewMPRobotSelection>();
				
				if (nmrs != null)
				{
					StartCoroutine("WaitForScreen");
				}
				
			}
			else
			{
				Debug.Log("DISCONNECTED NORMALLY");
				BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
				StopBTPeer();
			}
			
		} catch {
			Debug.Log("DISCONNECTED NORMALLY");
			BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
			StopBTPeer();
		}
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothClientConnected(string deviceInfoString){
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothClientConnected(): " + device.name + " [" + device.address + "]");
		
		// The device that receives a client connection becomes host, player 1.
		playerID = 1;
		peerType = PeerType.HOST;
			
		MultiplayerData.PlayerNumber = Bluetooth.playerID - 1;
		
		_instance.idAssigned = true;
		
		_instance.AndroidBTServerConnected = true;
		connectionsCount++;
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothDisconnectedFromServer(string deviceInfoString){
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothDisconnectedFromServer(): " + device.name + " [" + device.address + "]");
		
		// Closes the Unity network first, then tears down the session with the same
		// selection-screen handling as onBluetoothClientDisconnected.
		if(Network.peerType != NetworkPeerType.Disconnected)
			_instance.DisconnectNetwork();
		
		try {
			
			GameObject go = GameObject.Find("new_mp_robot_selection");
			
			if (go != null)
			{
				NewMPRobotSelection nmrs = go.GetComponent<NewMPRobotSelection>();
				
				if (nmrs != null)
				{
					StartCoroutine("WaitForScreen");
				}
				
			}
			else
			{
				Debug.Log("DISCONNECTED NORMALLY");
				BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
				StopBTPeer();
			}
			
		} catch {
			Debug.Log("DISCONNECTED NORMALLY");
			BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
			StopBTPeer();
		}
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothConnectToServerFailed(string deviceInfoString){
		// Only logs the failure; no state is changed.
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothConnectToServerFailed(): " + device.name + " [" + device.address + "]");
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothConnectedToServer(string deviceInfoString){
		BluetoothDevice device = new BluetoothDevice(deviceInfoString);
		Debug.Log("onBluetoothConnectedToServer(): " + device.name + " [" + device.address + "]");
		
		// The connecting device becomes client, player 2, and joins the host's Unity server over
		// the loopback address.
		playerID = 2;
		peerType = PeerType.CLIENT;
		_instance.ConnectToNetwork();
		
		MultiplayerData.PlayerNumber = Bluetooth.playerID - 1;
		
		_instance.idAssigned = true;
		
		_instance.AndroidBTServerConnected = true;
		connectionsCount++;
	}
	
	//-------------------------------------------------------------------
	IEnumerator WaitForScreen() 
	{
		Debug.Log("DISCONNECTED FROM SELECTION SCREEN");
		
		// Waits one second before notifying and stopping.
		yield return new WaitForSeconds(1.0f);
		BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
		StopBTPeer();
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothAdapterDisabled(){
		Debug.Log("onBluetoothAdapterDisabled()");
		
		// Closes any open Unity network, then applies the same delayed or immediate teardown as
		// the other disconnect handlers.
		if(Network.peerType != NetworkPeerType.Disconnected)
			_instance.DisconnectNetwork();
		
		try {
			
			GameObject go = GameObject.Find("new_mp_robot_selection");
			
			if (go != null)
			{
				NewMPRobotSelection nmrs = go.GetComponent<NewMPRobotSelection>();
				
				if (nmrs != null)
				{
					StartCoroutine("WaitForScreen");
				}
				
			}
			else
			{
				Debug.Log("DISCONNECTED NORMALLY");
				BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
				StopBTPeer();
			}
			
		} catch {
			Debug.Log("DISCONNECTED NORMALLY");
			BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
			StopBTPeer();
		}
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothAdapterEnableFailed(){
		
		// Setting this flag makes StartBTPeerWithPickerAndroid report the request as canceled if
		// it has not yet returned.
		_instance.AndroidOSRequestCanceled = true;
		
		Debug.Log("onBluetoothAdapterEnableFailed()");
		
		if(Network.peerType != NetworkPeerType.Disconnected)
			_instance.DisconnectNetwork();
		
		try {
			
			GameObject go = GameObject.Find("new_mp_robot_selection");
			
			if (go != null)
			{
				NewMPRobotSelection nmrs = go.GetComponent<NewMPRobotSelection>();
				
				if (nmrs != null)
				{
					StartCoroutine("WaitForScreen");
				}
				
			}
			else
			{
				Debug.Log("DISCONNECTED NORMALLY");
				BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
				StopBTPeer();
			}
			
		} catch {
			Debug.Log("DISCONNECTED NORMALLY");
			BluetoothCustomMessageProcessorOverride.PlayerDisconnectedListener(Bluetooth.playerID.ToString());
			StopBTPeer();
		}
	}
	
	//-------------------------------------------------------------------
	public void onBluetoothAdapterEnabled(){
		AndroidOSRequestCanceled = false;
		Debug.Log("onBluetoothAdapterEnabled()");
	
		// Finishes the start deferred while the adapter was off: a server request starts the
		// plugin server, and a client request shows the device list.
		switch (_desiredMode) 
		{
		case BluetoothMultiplayerMode.Server:
			
			_instance.DisconnectNetwork();
			
			BluetoothAndroid.InitializeServer((ushort)AndroidUDPPort);
			break;
		
		case BluetoothMultiplayerMode.Client:
			
			_instance.DisconnectNetwork();
			
			Debug.Log("BluetoothMultiplayerAndroid.ShowDeviceList()");
			BluetoothAndroid.ShowDeviceList();
			
			break;
		}
		
		// Reset so that a later adapter enable, not tied to a start request, does nothing.
		_desiredMode = BluetoothMultiplayerMode.None;
	}
	
	//-------------------------------------------------------------------
	public void InstantiateNetwork(){
		// Starts a Unity server for up to 4 connections on the shared port without NAT
		// punchthrough, then adds the NetworkView that the RPCs here rely on.
		Network.InitializeServer(4, AndroidUDPPort, false);
		gameObject.AddComponent<NetworkView>();
	}
	
	//-------------------------------------------------------------------	
	public void ConnectToNetwork(){
		// Connects to the loopback address on the same port the plugin was set up with, then adds
		// the NetworkView used for RPCs.
		Network.Connect("127.0.0.1", AndroidUDPPort);
		gameObject.AddComponent<NetworkView>();
	}
	
	//-------------------------------------------------------------------
	public void DisconnectNetwork(){
		Network.Disconnect();
	}
	
	//-------------------------------------------------------------------
	public bool GetAndroidBTConnected(){
		// Reads AndroidBTServerConnected, which both the host and client connect handlers set.
		return _instance.AndroidBTServerConnected;
	}
	
	public void SetAndroidBTConnected(bool setvalue){
		// Writes ConnectedToUDPBridge, the flag OnApplicationPause checks; this differs from the
		// field GetAndroidBTConnected reads.
		_instance.ConnectedToUDPBridge = setvalue;
	}
	
	//-------------------------------------------------------------------
	public bool GetAndroidDevicePicked(){
		// True once a device has been chosen from the plugin's list since the last
		// StartBTPeerWithPickerAndroid.
		return _instance.AndroidDevicePicked;
	}
}
