/*
 * These tests seed saved progress and the global tutorial state, open the tier selection screen
 * through Menu.Open, and then check the screen by finding game objects by name and reading their
 * text, progress value or radio state. Clicks go through UIKit.Click, and each test asserts that
 * the click returned true before it checks the result. The stored values have to be set before
 * Menu.Open, because the checks expect the screen to show them as soon as it opens.
 */
using UnityEngine;
using Xunit;

public class TierSelectionTests : Fresh
{
	/// <summary>
	/// Throws if the object is missing, so a wrong name fails the test instead of comparing against
	/// null.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<SpriteText>().Text; }

	[Fact]
	public void ProgressBarsFollowTheSavedProgress()
	{
		CustomPlayerPref.SetInt("Key_Tournament_Progressed_Tier", 1);
		CustomPlayerPref.SetInt("Key_Tournament_Fights_Won", 3);
		CustomPlayerPref.SetInt("Key_Ladder_Fight_No_1", 4);
		CustomPlayerPref.SetInt("Key_Challenges_Won", 5);
		Menu.Open("NewTierSelectionScreen");
		// The value is compared to 3 decimal places. With tier index 1 and 3 fights won, the bar
		// is expected at 0.3, which matches the "30%" text.
		Assert.Equal(0.3f, GameObject.Find("tournament_progress_bar").GetComponent<UIProgressBar>().Value, 3);
		Assert.Equal("30%", Text("tournament_progress_text"));
		Assert.Equal("37%", Text("ladder_progress_text"));
		Assert.Equal("25%", Text("challenge_progress_text"));
		// A saved tier index of 1 is expected to preselect the second tier button.
		Assert.True(GameObject.Find("tier2_btn").GetComponent<UIRadioBtn>().Value);
		// The earlier tier counts as finished, so selecting it must show 100%.
		Assert.True(UIKit.Click("tier1_btn"));
		Assert.Equal("100%", Text("tournament_progress_text"));
	}

	[Fact]
	public void FinishedPlayerSeesNoTutorialAndAFinishedTournamentAtFull()
	{
		Globals.CurrTutorialState = eTutorialStates.TUTORIAL_COMPLETE;
		CustomPlayerPref.SetInt("Key_Tournament_Progressed_Tier", 3);
		CustomPlayerPref.SetInt("Key_Tournament_Fights_Won", 12);
		Menu.Open("NewTierSelectionScreen");
		// This is an exact comparison, so tier 3 with 12 wins must give exactly 1.
		Assert.Equal(1f, GameObject.Find("tournament_progress_bar").GetComponent<UIProgressBar>().Value);
		Assert.Equal("100%", Text("tournament_progress_text"));
		Assert.Null(GameObject.Find("tutorial"));
		Assert.True(GameObject.Find("ladder_btn").GetComponent<UIRadioBtn>().Value);
	}

	[Fact]
	public void FirstTutorialStepShowsMaxThenRaiden()
	{
		Menu.Open("NewTierSelectionScreen");
		Assert.Equal("Hi, I'm Max! This is where you choose how to fight.", Text("max_text"));
		Assert.True(UIKit.Click("max_intro"));
		Assert.Null(GameObject.Find("max_intro"));
		Assert.Equal("I'm Raiden. Let's start with some sparring.", Text("raiden_text"));
		Assert.True(UIKit.Click("raiden_overlay_bg"));
		Assert.Equal("Tap Free Sparring to warm up.", Text("raiden_text"));
		Assert.NotNull(GameObject.Find("ftue_rookie_pointer"));
	}

	[Fact]
	public void BackKeyAsksToExitAndNoCloses()
	{
		Menu.Open("NewTierSelectionScreen");
		Input.Key(KeyCode.Escape);
		// One frame lets the screen handle the Escape press before the popup is read.
		Engine.Frame();
		Assert.Equal("Do you want to quit the game?", Text("message_text"));
		Assert.True(UIKit.Click("no_button"));
		Assert.False(PopupMessageScreen.m_bIsPopUpActive);
		Assert.False(Engine.QuitRequested);
	}

	[Fact]
	public void ChallengeButtonOpensTheChallengeScreen()
	{
		Globals.CurrTutorialState = eTutorialStates.MODESEL_ALLMODES_UNLOCK;
		MainController main = Menu.Open("NewTierSelectionScreen");
		Assert.NotNull(GameObject.Find("challenge_new_badge"));
		Assert.True(UIKit.Click("challenge_btn"));
		Assert.Equal("challenge_screen", main.CurrentScreenName);
		// Opening the challenge screen is expected to clear the badge flag.
		Assert.False(Globals.bIsChallengeBadgeActive);
	}

	[Fact]
	public void ModeButtonSelectsItsModeAndFightButton()
	{
		Globals.CurrTutorialState = eTutorialStates.MODESEL_ALLMODES_UNLOCK;
		Menu.Open("NewTierSelectionScreen");
		Assert.NotNull(GameObject.Find("tournament_fight_btn"));
		Assert.True(UIKit.Click("ladder_btn"));
		Assert.NotNull(GameObject.Find("ladder_fight_btn"));
		Assert.Null(GameObject.Find("tournament_fight_btn"));
		NewTierSelectionScreen screen = GameObject.Find("NewTierSelectionScreen").GetComponent<NewTierSelectionScreen>();
		Assert.Equal("crash_palace", screen.GetArenaName(eGameModes.LADDER));
		Assert.Equal("zeus_gym", screen.GetArenaName(eGameModes.TOURNAMENT));
		Assert.Equal(8, screen.GetMaxFightCountInLadder(0));
	}
}
