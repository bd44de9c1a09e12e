using UnityEngine;

/// <summary>
/// The game's shared settings, flags and small helpers.
/// </summary>
public class Globals
{
	// Analytics and ads services.
	public static bool gRGAEnable = true;
	public static bool gPlayhavenEnable = true;
	public static bool EnableAds = true;

	/// <summary>
	/// The game's layers by number.
	/// </summary>
	public static readonly string[] LAYERS = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "GUI", "ROBOT" };

	// BYOR
	public const int TOTAL_BYOR_SLOTS = 4;
	public const int BUILD_FTUE_COINS = 100;
	public static bool IsFBSyncBYOR = false;
	public static bool BYORTutorialModeActive = false;
	public static eInAppScreen gInAppScreen = eInAppScreen.cash_selector;

	// Colours of the parts list: an equipped part's card and the sale tags.
	public static Color equipedContColor = new Color(0.6f, 1f, 0.6f);
	public static Color tagEquipedColor = new Color(0.2f, 0.7f, 0.2f);
	public static Color tagDiscColor = new Color(1f, 0.6f, 0f);
	public static Color tagHotSellColor = new Color(0.9f, 0.1f, 0.1f);
	public static Color tagNewSellColor = new Color(0.1f, 0.5f, 1f);

	/// <summary>
	/// The tutorial step the player has reached, kept in CustomPlayerPref.
	/// </summary>
	public static eTutorialStates CurrTutorialState
	{
		get { return (eTutorialStates)CustomPlayerPref.GetInt("Key_Tutorial_State", (int)eTutorialStates.MODESEL_FORCE_INTRO); }
		set { CustomPlayerPref.SetInt("Key_Tutorial_State", (int)value); }
	}

	/// <summary>
	/// The coins of the build tutorial are given once.
	/// </summary>
	public static bool bIsBuildFTUECashGiven
	{
		get { return CustomPlayerPref.GetBool("Key_Build_FTUE_Cash_Given"); }
		set { CustomPlayerPref.SetBool("Key_Build_FTUE_Cash_Given", value); }
	}

	/// <summary>
	/// The "new" badges of the challenge and ladder modes, shown until the player opens them.
	/// </summary>
	public static bool bIsChallengeBadgeActive
	{
		get { return CustomPlayerPref.GetBool("Key_Challenge_Badge_Active", true); }
		set { CustomPlayerPref.SetBool("Key_Challenge_Badge_Active", value); }
	}

	public static bool bIsLadderBadgeActive
	{
		get { return CustomPlayerPref.GetBool("Key_Ladder_Badge_Active", true); }
		set { CustomPlayerPref.SetBool("Key_Ladder_Badge_Active", value); }
	}

	/// <summary>
	/// Asks the ad service for the placement, when ads are on.
	/// </summary>
	public static void CallPlacement(string strPlacement)
	{
		if (gPlayhavenEnable && EnableAds)
			CPlayHaven.Instance.ContentRequest(strPlacement);
	}

	public static int ConvertToInt(string strValue)
	{
		int iValue = 0;
		int.TryParse(strValue.Trim(), out iValue);
		return iValue;
	}
}
