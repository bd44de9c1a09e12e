using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene, a new clock and its own prefs and working folder.</summary>
public abstract class Fresh
{
	protected readonly string m_strFolder;

	protected Fresh()
	{
		m_strFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(m_strFolder);
		Directory.SetCurrentDirectory(m_strFolder);
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", Path.Combine(m_strFolder, "prefs"));
		Engine.Reset();
		AssetBundles.UnloadAssetBundles();
		ForgetSingleton(typeof(OwnedParts));
		ForgetSingleton(typeof(Tournament));
		MainController.m_objCustomRobot = null;
		MainController.m_objCustomRobotData = null;
		MainController.m_objTempCustomRobotData = null;
		MainController.m_eSelectedTier = eTier.UW1;
		MainController.bIsEditRobot = false;
		MainController.bIsFromSceneSwitch = false;
		PopupMessageScreen.m_bIsPopUpActive = false;
		Logged(Bluetooth.StopBTPeer);
		NetObserver.AllObservers.Clear();
		System.Array.Clear(MainController.m_arrBYORSnapshots, 0, MainController.m_arrBYORSnapshots.Length);
	}

	/// <summary>What the game logs while the action runs.</summary>
	protected static string Logged(Action action)
	{
		TextWriter was = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(was); }
		return log.ToString();
	}

	/// <summary>Drops a game singleton and clears its static lists, as a new run of the program has them.</summary>
	protected static void ForgetSingleton(Type type)
	{
		foreach (System.Reflection.FieldInfo f in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
		{
			if (f.FieldType == type) f.SetValue(null, null);
			else if (f.GetValue(null) is System.Collections.IList && !f.IsLiteral && !f.IsInitOnly) ((System.Collections.IList)f.GetValue(null)).Clear();
		}
	}

	/// <summary>An object built inactive, filled, then woken, as a scene's objects are.</summary>
	protected static T Place<T>(string name, Action<T> fill = null) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		if (fill != null) fill(component);
		go.SetActive(true);
		return component;
	}
}
