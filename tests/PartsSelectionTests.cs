/*
 * Drives the parts-selection screen through taps on named controls: buying with coins, the
 * not-enough-coins popup, swapping equipped parts, previewing stats, the back key's save prompt
 * and the garage tutorial. Purchases go through OwnedParts and the coin balance. The robot being
 * built is read from MainController.m_objCustomRobotData, so the tests check both the screen's
 * text and that shared state.
 */
using UnityEngine;
using Xunit;

public class PartsSelectionTests : Fresh
{
	/// <summary>
	/// The number picks the n-th control with that name. The frame after the click lets the screen
	/// react before the test looks.
	/// </summary>
	static void Tap(string name, int number = 1)
	{
		Assert.True(UIKit.Click(name, number), "nothing to tap named " + name);
		Engine.Frame();
	}

	[Fact]
	public void BuyingWithCoinsPaysAddsEquipsAndFillsTheSlot()
	{
		SecureData.UserData.Instance.Balance.AddCoins(100);
		Menu.Open("PartsSelectionScreen");
		Tap("torso_btn");
		// The second buy button on the torso tab is pinhead's, as the owned check below shows.
		Tap("buy_btn", 2);
		Tap("coins_btn");
		// Pinhead costs 16 coins, which leaves 84, shown on the coins label as "£ 84".
		Assert.Equal(100 - 16, SecureData.UserData.Instance.Balance.Coins);
		OwnedPartData owned = OwnedParts.Instance.GetOwnedPart("pinhead", eBodyPartType.TORSO, eTier.UW1);
		Assert.Equal(1, owned.TotalCount);
		Assert.Equal(1, owned.UsedCount);
		Assert.Equal("pinhead", MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)eBodyPartType.TORSO]);
		Assert.Equal("£ 84", GameObject.Find("coins_text").GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void TooFewCoinsOpensThePopupAndNoClosesIt()
	{
		Menu.Open("PartsSelectionScreen");
		// With no coins added the balance is 0, so buying the first head part, axelrod, opens the
		// popup instead of paying.
		Tap("buy_btn", 1);
		Tap("coins_btn");
		Assert.True(PopupMessageScreen.m_bIsPopUpActive);
		Assert.Equal("You do not have enough coins. Get more?", GameObject.Find("message_text").GetComponent<SpriteText>().Text);
		Tap("no_button");
		Assert.False(PopupMessageScreen.m_bIsPopUpActive);
		Assert.Null(OwnedParts.Instance.GetOwnedPart("axelrod", eBodyPartType.HEAD, eTier.UW1));
		Assert.Equal(0f, SecureData.UserData.Instance.Balance.Coins);
	}

	[Fact]
	public void EquippingAnOwnedPartUnequipsTheOldOne()
	{
		Menu.Open("PartsSelectionScreen");
		OwnedParts.Instance.AddPartInOwnedList("axelrod", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.AddPartInOwnedList("pinhead", eBodyPartType.TORSO, eTier.UW1);
		Tap("torso_btn");
		// Equip button 2 belongs to pinhead and button 1 to axelrod. Equipping one torso frees the
		// other, so pinhead's used count drops back to 0.
		Tap("equip_btn", 2);
		Assert.Equal("pinhead", MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)eBodyPartType.TORSO]);
		Tap("equip_btn", 1);
		Assert.Equal("axelrod", MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)eBodyPartType.TORSO]);
		Assert.Equal(0, OwnedParts.Instance.GetOwnedPart("pinhead", eBodyPartType.TORSO, eTier.UW1).UsedCount);
		Assert.Equal(1, OwnedParts.Instance.GetOwnedPart("axelrod", eBodyPartType.TORSO, eTier.UW1).UsedCount);
	}

	[Fact]
	public void PreviewingAPartChangesTheProjectedStats()
	{
		Menu.Open("PartsSelectionScreen");
		Tap("0_bluebot");
		// The projected text shows the new total with the gain in brackets: 4 armor, which is 4
		// more than without the part.
		Assert.Equal("4 (+4)", GameObject.Find("projected_armor_text").GetComponent<SpriteText>().Text);
		Assert.NotNull(GameObject.Find("bluebot_head"));
	}

	[Fact]
	public void BackKeyAsksToSaveOnceAPartIsEquipped()
	{
		MainController main = Menu.Open("PartsSelectionScreen");
		// With nothing equipped, the back key goes straight to the title screen. Once a part is
		// equipped it asks to save first, and yes stores the robot in slot 0 before leaving.
		Input.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("title_screen", main.CurrentScreenName);
		OwnedParts.Instance.AddPartInOwnedList("axelrod", eBodyPartType.HEAD, eTier.UW1);
		main.ShowScreen("PartsSelectionScreen", true);
		Tap("equip_btn");
		Input.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("Save your robot before you leave?", GameObject.Find("message_text").GetComponent<SpriteText>().Text);
		Tap("yes_button");
		Assert.True(CustomRobotHandler.Instance.IsBYORRobotExistInSlot(0));
		Assert.Equal("title_screen", main.CurrentScreenName);
	}

	[Fact]
	public void PartsTutorialWalksItsSteps()
	{
		// Each tutorial step waits for a tap on the overlay or on the button it asks for. Moving
		// to GET_STARTED grants BUILD_FTUE_COINS, and other tabs stay disabled during a step. No
		// cash option is shown, and buying a head already saves the robot in slot 0.
		Globals.CurrTutorialState = eTutorialStates.PARTSEL_INTRODUCTION;
		Menu.Open("PartsSelectionScreen");
		Engine.Run(1f);
		Assert.Equal("Welcome to the garage! Here you build your own robot.", GameObject.Find("tut_text").GetComponent<SpriteText>().Text);
		Tap("overlay_bg");
		Assert.Equal(eTutorialStates.PARTSEL_GET_STARTED, Globals.CurrTutorialState);
		Assert.Equal(Globals.BUILD_FTUE_COINS, SecureData.UserData.Instance.Balance.Coins);
		Engine.Run(1f);
		Tap("overlay_bg");
		Assert.Equal(eTutorialStates.PARTSEL_SELECT_HEAD, Globals.CurrTutorialState);
		Assert.False(GameObject.Find("torso_btn").GetComponent<UIRadioBtn>().controlIsEnabled);
		Tap("head_btn");
		Assert.Equal(eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD, Globals.CurrTutorialState);
		Assert.Null(GameObject.Find("cash_txt"));
		Tap("buy_btn");
		Tap("coins_btn");
		Assert.Equal(eTutorialStates.PARTSEL_SELECT_TORSO, Globals.CurrTutorialState);
		Assert.Equal("axelrod", CustomRobotHandler.Instance.GetCustomRobotInfo(0).CustomRobotPartInfo[0]);
		Tap("torso_btn");
		Tap("buy_btn");
		Tap("coins_btn");
		Assert.Equal(eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE, Globals.CurrTutorialState);
		Tap("next_btn");
		Engine.Run(1f);
		Assert.Equal("Make it yours: paint and name your robot.", GameObject.Find("tut_text").GetComponent<SpriteText>().Text);
		Tap("overlay_bg");
		Assert.Equal(eTutorialStates.MODESEL_TOURNAMENT_INTRO, Globals.CurrTutorialState);
	}

	[Fact]
	public void BackKeyWaitsWhileThePopupIsUp()
	{
		MainController main = Menu.Open("PartsSelectionScreen");
		Tap("buy_btn", 2);
		Tap("coins_btn");
		// While the popup is up, the back key is ignored and the robot data is kept. Yes on the
		// not-enough-coins popup opens the in-app controller.
		Input.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("PartsSelectionScreen", main.CurrentScreenName);
		Assert.NotNull(MainController.m_objCustomRobotData);
		Tap("yes_button");
		Assert.NotNull(GameObject.Find("InAppUIController"));
	}
}
