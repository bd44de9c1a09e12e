using System.Collections.Generic;
using System.IO;
using CodeStage.AntiCheat.Examples;
using Newtonsoft.Json.Linq;
using RG_Async;
using UnityEngine;
using Xunit;

public class SceneTests : Fresh
{
	[Fact]
	public void LoadControllerCreatesTheControllerOfItsType()
	{
		Place<LoadController>("loader", l => l.controllerType = CONTROLLER_TYPE.INAPP_CONTROLLER);
		Assert.NotNull(GameObject.Find("InAppUIController"));
		Assert.Null(GameObject.Find("MainUIController"));
	}

	[Fact]
	public void InitInGameMenuCreatesTheMenu()
	{
		Place<InitInGameMenu>("game");
		Assert.NotNull(GameObject.Find("ingame_menu_960x640(Clone)"));
	}

	[Fact]
	public void AssetBundleUnloadReleasesTheBundlesWhenTheRunQuits()
	{
		Object loaded = AssetBundles.LoadResource("strings");
		// Feeding quit on standard input ends the run that Main starts, and the log shows both
		// loaded bundles released.
		System.Console.SetIn(new StringReader("quit\n"));
		string log = Logged(() => Program.Main(new[] { "fight" }));
		Assert.Contains("AssetBundles: released 2 resources strings, menuprefabs/ingame_menu_960x640", log);
		// After the release, loading strings again gives a new object rather than the one held
		// before.
		Assert.NotSame(loaded, AssetBundles.LoadResource("strings"));
	}

	[Fact]
	public void SpinTurnsSixtyDegreesASecondAndDrawsItsTextureAtTheTouch()
	{
		Spin spin = Place<Spin>("spin", s => s.t = new Texture2D(4, 4) { name = "tex" });
		Engine.Run(1f);
		Vector3 turned = spin.transform.localEulerAngles;
		// Sixty degrees a second on every axis means each Euler angle reads 60, within 0.01, after
		// one second.
		Assert.Equal(new[] { 60f, 60f, 60f }, new[] { turned.x, turned.y, turned.z }, (a, b) => Mathf.Abs(a - b) < 0.01f);
		Input.Touch(300, 200);
		Engine.Frame();
		// A touch at (300, 200) draws the texture in a 100 by 100 rect whose corner is the touch
		// point.
		Assert.Contains("texture tex at (x:300, y:200, width:100, height:100)", GUI.Drawn);
	}

	[Fact]
	public void ActRotatorTurnsSpeedDegreesASecond()
	{
		ActRotatorExample rotator = Place<ActRotatorExample>("rotator", r => r.speed = 20);
		Engine.Run(1f);
		Assert.Equal(20f, rotator.transform.localEulerAngles.y, 0.01f);
	}

	[Fact]
	public void SwitchSceneButtonLoadsItsLevel()
	{
		object loaded = null;
		// The loader hook records the level asked for. The object made before the switch is gone
		// afterwards, which is why it tests false.
		Engine.SceneLoader = level => loaded = level;
		GameObject kept = new GameObject("kept");
		Place<SwitchScene>("switch", s => s.levelToLoad = 3);
		GUI.Press("Switch scene");
		Engine.Frame();
		Assert.Equal(3, loaded);
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(kept);
	}

	[Theory]
	[InlineData(typeof(CMinistore_WeightageConfig), "weightage.txt", "{\"m_WeightageData\":[{\"id\":\"pack1\",\"weightage\":3}]}")]
	[InlineData(typeof(CMinistore_CModuleConfig), "contextual_modules.txt", "{\"ModuleData\":[{\"module\":\"cash\",\"enabled\":true}]}")]
	[InlineData(typeof(CMinistore_CCashCCoinConfig), "contextual_cashcoin.txt", "{\"Cash_Data\":[{\"diff\":\"1-50\",\"pack2_android_amazon_id\":\"c2\"}],\"Coins_Data\":[]}")]
	[InlineData(typeof(UserControlConfig), "UserControlDefn.txt", "{\"AnyUserControlRuleList\":[{\"control\":\"swipe\",\"value\":\"on\"}],\"OverrideRuleList\":[]}")]
	public void SaveToJsonWritesTheListedData(System.Type type, string file, string json)
	{
		ScriptableObject asset = ScriptableObject.CreateInstance(type);
		Newtonsoft.Json.JsonConvert.PopulateObject(json, asset);
		type.GetMethod("SaveJson", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(asset, null);
		// The file may land in any subfolder of m_strFolder, so the search is recursive and takes
		// the first match.
		string written = Directory.GetFiles(m_strFolder, file, SearchOption.AllDirectories)[0];
		JObject saved = JObject.Parse(File.ReadAllText(written));
		// Only the keys of the input JSON are compared, each by deep equality, so extra keys in
		// the saved file don't fail the test.
		foreach (KeyValuePair<string, JToken> pair in JObject.Parse(json))
			Assert.True(JToken.DeepEquals(pair.Value, saved[pair.Key]), pair.Key);
	}

	[Fact]
	public void RewardConfigMergesLaterValuesAndWritesJson()
	{
		// An empty dictionary creates no config. Later CopyFrom values overwrite earlier ones,
		// null changes nothing, and a config with no data writes "null".
		Assert.Null(RG_RewardConfig.Create(new Dictionary<string, object>()));
		RG_RewardConfig config = RG_RewardConfig.Create(new Dictionary<string, object> { { "a", 1 } });
		config.CopyFrom(new Dictionary<string, object> { { "a", 2 }, { "b", 3 } });
		config.CopyFrom(null);
		Assert.Equal("{\"a\":2,\"b\":3}", config.ToJson());
		Assert.Equal("null", new RG_RewardConfig().ToJson());
	}

	[Fact]
	public void EligibilityConfigMergesLaterValues()
	{
		// A null dictionary gives no config, and CopyFrom replaces level 1 with 5 and adds tier.
		Assert.Null(RG_EligiblityConfig.Create(null));
		RG_EligiblityConfig config = RG_EligiblityConfig.Create(new Dictionary<string, object> { { "level", 1 } });
		config.CopyFrom(new Dictionary<string, object> { { "level", 5 }, { "tier", 2 } });
		Assert.Equal(5, config.data["level"]);
		Assert.Equal(2, config.data["tier"]);
	}
}
