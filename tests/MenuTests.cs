/*
 * Opens the menu scene on a chosen screen through Menu.Open and checks MainController's screen
 * switching and the routing of PopupMessageScreen's buttons. The popup flag is static, so it is
 * checked on the class.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Fresh
{
	[Fact]
	public void MainControllerShowsANamedScreenAndHidesTheLast()
	{
		MainController main = Menu.Open("title_screen");
		Assert.Equal("title_screen", main.CurrentScreenName);
		main.ShowScreen("challenge_screen", true);
		Assert.NotNull(GameObject.Find("challenge_screen"));
		Assert.Null(GameObject.Find("title_screen"));
	}

	[Fact]
	public void PopupButtonsReachTheDelegateAndCloseClearsTheFlag()
	{
		MainController main = Menu.Open("title_screen");
		// icloudSyncManager serves here as a PopupMessageScreen, and one frame lets it start
		// before a popup is shown.
		PopupMessageScreen screen = Engine.Placeholder("icloud_sync", main.transform).AddComponent<icloudSyncManager>();
		Engine.Frame();
		string tapped = null;
		// The delegate receives the tapped button's object, so its name tells which button was
		// pressed.
		screen.ShowPopUpMessage(NotifyPopUp.NOTIFY_YES_NO, "title", "message", obj => tapped = obj.name);
		Assert.True(PopupMessageScreen.m_bIsPopUpActive);
		Assert.True(UIKit.Click("no_button"));
		Assert.Equal("no_button", tapped);
		screen.ClosePopUpMessage();
		Assert.False(PopupMessageScreen.m_bIsPopUpActive);
		Assert.Null(GameObject.Find("popup_message_screen"));
	}
}

/// <summary>The menu scene as the example builds it, run until its first screen is open.</summary>
public static class Menu
{
	public static MainController Open(string startScreen)
	{
		Program.BuildScene("menu", new[] { startScreen });
		// A tenth of a second of running lets the scene's scripts open the start screen before
		// MainUIController is looked up.
		Engine.Run(0.1f);
		return GameObject.Find("MainUIController").GetComponent<MainController>();
	}
}
