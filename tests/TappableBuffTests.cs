/*
 * Builds the fight scene with a double-damage buff button and taps it. With a buff held, the tap
 * spends it, raises the tinker achievement to at least 1, marks the buff equipped and swaps the
 * button for its indicator. With none held, nothing changes.
 */
using UnityEngine;
using Xunit;

public class TappableBuffTests : Fresh
{
	/// <summary>The fight scene as the example builds it: the buff hands itself to its button as it starts.</summary>
	TappableBuff HudWithBuffButton()
	{
		Program.BuildScene("fight", new[] { "DOUBLE_DAMAGE" });
		Engine.Frame();
		return GameObject.Find("fight_hud").GetComponent<TappableBuff>();
	}

	[Fact]
	public void TapUsesTheHeldBuff()
	{
		TappableBuff buff = HudWithBuffButton();
		SecureData.UserData.Instance.CurrentTappableBuff = eTappableBuff.DOUBLE_DAMAGE;
		// The tinker value only goes up: 0 becomes 1 here, while a stored 3 stays 3 in the next
		// test.
		CustomPlayerPref.SetInt("ACHI_TINKER", 0);
		Assert.True(UIKit.Click(TappableBuffPrefabNames.Double_Damage_BTN));
		Assert.Equal(eTappableBuff.INVALID, SecureData.UserData.Instance.CurrentTappableBuff);
		Assert.Equal(1, CustomPlayerPref.GetInt("ACHI_TINKER"));
		Assert.True(StatsData.Instance.IsBuffEquiped);
		Assert.Equal(eBuffTapState.BUFF_TAPPED, buff.m_eState);
		Assert.NotNull(GameObject.Find(TappableBuffPrefabNames.Double_Damage_IND));
		Assert.Null(GameObject.Find(TappableBuffPrefabNames.Double_Damage_BTN));
	}

	[Fact]
	public void HigherTinkerAchievementStays()
	{
		HudWithBuffButton();
		SecureData.UserData.Instance.CurrentTappableBuff = eTappableBuff.DOUBLE_DAMAGE;
		CustomPlayerPref.SetInt("ACHI_TINKER", 3);
		UIKit.Click(TappableBuffPrefabNames.Double_Damage_BTN);
		Assert.Equal(3, CustomPlayerPref.GetInt("ACHI_TINKER"));
	}

	[Fact]
	public void TapWithNoBuffHeldChangesNothing()
	{
		TappableBuff buff = HudWithBuffButton();
		// A fresh user holds no buff, so the tap writes no achievement key and the state stays
		// tappable.
		Assert.Equal(eTappableBuff.INVALID, SecureData.UserData.Instance.CurrentTappableBuff);
		UIKit.Click(TappableBuffPrefabNames.Double_Damage_BTN);
		Assert.False(CustomPlayerPref.HasKey("ACHI_TINKER"));
		Assert.False(StatsData.Instance.IsBuffEquiped);
		Assert.Equal(eBuffTapState.BUFF_TAPPABLE, buff.m_eState);
	}
}
