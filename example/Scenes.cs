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

	static bool Scenes_Bluetooth(string[] args) { return false; }

	static bool Scenes_Command(string[] words, string rest) { return false; }

	static void Scenes_OnQuit() { }
}
