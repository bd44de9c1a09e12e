// The example's scenes of the game's screens and peers.
using UnityEngine;

public static partial class Program
{
	/// <summary>A LoadController(MAIN_CONTROLLER) object, as the game's scenes hold.</summary>
	static bool Scenes_Menu(string[] args)
	{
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

public static class UIKitHost
{
	public static bool Click(string name, int number) { return false; }
}
