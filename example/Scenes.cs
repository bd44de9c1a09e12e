// The example's scenes of the game's screens and peers.
using UnityEngine;

public static partial class Program
{
	/// <summary>
	/// A LoadController(MAIN_CONTROLLER) object, as the game's scenes hold. The MainUIController prefab
	/// it loads holds MainController and the screens as named children; the part container prefab is
	/// given as the skeleton whose nesting the parts screen reads.
	/// </summary>
	static bool Scenes_Menu(string[] args)
	{
		GameObject mainUI = (GameObject)Resources.Load("controller_prefabs/MainUIController");
		if (mainUI.GetComponents<MainController>().Length == 0)
		{
			mainUI.AddComponent<MainController>();
			foreach (string part in new[] { "title_screen", "popup_message_screen", "top_bar" })
				Engine.Placeholder(part, mainUI.transform);
			// The blank title screen waits hidden; the game's screens start shown and MainController hides them.
			mainUI.transform.Find("title_screen").gameObject.SetActive(false);
			Engine.Placeholder("PartsSelectionScreen", mainUI.transform).AddComponent<PartsSelectionScreen>();
			Engine.Placeholder("BYORAssembleRobotsScreen", mainUI.transform).AddComponent<BYORAssembleRobotsScreen>();
			Engine.Placeholder("NewTierSelectionScreen", mainUI.transform).AddComponent<NewTierSelectionScreen>();
		}
		mainUI.GetComponent<MainController>().m_strStartScreen = args.Length > 0 ? args[0] : "title_screen";

		GameObject container = (GameObject)Resources.Load("byor/menuprefabs/byor_part_container");
		if (container.transform.childCount == 0)
		{
			Transform partData = Engine.Placeholder("part_data", container.transform).transform;
			Transform pricingArea = Engine.Placeholder("pricing_area", partData).transform;
			Engine.Placeholder("buy_btn", pricingArea);
			Engine.Placeholder("equip_btn", pricingArea);
			Engine.Placeholder("part_name_text", partData);
		}

		GameObject scene = new GameObject("LoadController");
		scene.SetActive(false);
		scene.AddComponent<LoadController>().controllerType = CONTROLLER_TYPE.MAIN_CONTROLLER;
		scene.SetActive(true);
		return true;
	}

	/// <summary>The BT message test screen on its own object.</summary>
	static bool Scenes_BTTest()
	{
		new GameObject("BTMessageTest").AddComponent<BTMessageTest>();
		return true;
	}

	/// <summary>
	/// Starts the Bluetooth peer as the multiplayer screen does, and prints what its listeners and the
	/// custom message processor receive.
	/// </summary>
	static bool Scenes_Bluetooth(string[] args)
	{
		bool server = args.Length > 0 && args[0] == "server";
		LiveScene = true;
		Bluetooth.StartBTPeerWithPickerAndroid(server, NetConstants.GAME_VERSION);
		Bluetooth.PlayerConnectedListener = id => Debug.Log("connected listener: this side is player " + Bluetooth.playerID);
		Bluetooth.PlayerDisconnectedListener = id => Debug.Log("disconnected listener: player " + id);
		Bluetooth.IncompatibleVersionListener = () => Debug.Log("incompatible version listener");
		Bluetooth.PeerLostFocusListener = () => Debug.Log("peer lost focus listener");
		BluetoothCustomMessageProcessorOverride.CustomMessageReceived = (type, parameters) =>
			Debug.Log("custom message " + type + ": " + string.Join(", ", parameters));
		return true;
	}

	/// <summary>
	/// The in-game scene's objects: the menu loader and bundle unloader, and the fight HUD with the
	/// tappable buff for BUFF and its button.
	/// </summary>
	static bool Scenes_Fight(string[] args)
	{
		GameObject game = new GameObject("InGame");
		game.AddComponent<InitInGameMenu>();
		game.AddComponent<AssetBundleUnload>();
		TappableBuff buff = new GameObject("fight_hud").AddComponent<TappableBuff>();
		if (args.Length > 0) buff.m_eBuff = (eTappableBuff)System.Enum.Parse(typeof(eTappableBuff), args[0]);
		GameObject button = new GameObject(TappableBuff.BUTTON_NAMES[(int)buff.m_eBuff]);
		button.transform.parent = buff.transform;
		button.AddComponent<UIButton>();
		button.AddComponent<TappableBuffButton>();
		return true;
	}

	/// <summary>
	/// Plays the social screen's part: its list holds old rows, and it loads the leaderboard of TYPE
	/// into it, then logs its flags once the service has answered.
	/// </summary>
	static bool Scenes_Leaderboard(string[] args)
	{
		eRalletecLeaderboardItemType type = args.Length > 0 ? (eRalletecLeaderboardItemType)System.Enum.Parse(typeof(eRalletecLeaderboardItemType), args[0]) : eRalletecLeaderboardItemType.PrizeMoneyEarned;
		Leaderboardmanager manager = new GameObject("social_screen").AddComponent<Leaderboardmanager>();
		UIScrollList list = new GameObject("leaderboard_list").AddComponent<UIScrollList>();
		list.transform.parent = manager.transform;
		list.AddItem(new GameObject("score_row_1"));
		list.AddItem(new GameObject("score_row_2"));
		bool[] loaded = new bool[3];
		manager.SetFlags(ref loaded);
		manager.LoadLeaderBoard(type, list, 1);
		Debug.Log("leaderboard flags: " + string.Join(", ", loaded));
		return true;
	}

	/// <summary>`send`: sends this robot's state to the other device.</summary>
	static bool Scenes_Command(string[] words, string rest)
	{
		if (words[0] != "send" || !Bluetooth.HasInstance) return false;
		Bluetooth.tmpPosIsOutOfSync = true;
		Bluetooth.tmpState = (byte)CharacterState.IDLE;
		Bluetooth.SendTransformState(new Vector3(1.5f, 0f, -2f), new Vector3(0f, 90f, 0f), 87.5f, CharacterState.IDLE);
		Debug.Log("sent robot state");
		return true;
	}

	static void Scenes_OnQuit()
	{
		if (Bluetooth.HasInstance) Bluetooth.StopBTPeer();
	}
}
