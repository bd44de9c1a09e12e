/*
 * Exercises the owned-parts store, which saves records per tier in PlayerPrefs under a
 * three-letter abbreviation of the robot name and returns them under the full name. It also checks
 * lookups in the static parts data and the coin and cash balance kept in prefs.
 */
using UnityEngine;
using Xunit;

public class OwnedPartsTests : Fresh
{
	[Fact]
	public void AddEquipUnequipAndSaveUnderTheAbbreviation()
	{
		OwnedParts.Instance.AddPartInOwnedList("pinhead", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.AddPartInOwnedList("pinhead", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.EquipPart("pinhead", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.EquipPart("pinhead", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.UnequipPart("pinhead", eBodyPartType.TORSO, eTier.UW1);
		OwnedParts.Instance.SaveAllTiersDataToPrefs();
		// Two adds, two equips and one unequip leave one part in use. The record names the part
		// PIN, not pinhead, and tier 1 is written under its own key.
		Assert.Equal("PIN,1,0,2,1,1|||", PlayerPrefs.GetString("Key_Tier1_Owned_Parts_Data"));
		Assert.True(OwnedParts.Instance.IsAllreadyOwned("pinhead", eBodyPartType.TORSO, eTier.UW1));
	}

	[Fact]
	public void SavedRecordsComeBackWithTheFullName()
	{
		PlayerPrefs.SetString("Key_Tier2_Owned_Parts_Data", "AMB,5,1,3,1,2|||");
		// AMB expands back to ambush, and the record's last field, 2, is read as RemainingCount.
		OwnedPartData part = OwnedParts.Instance.GetOwnedPart("ambush", eBodyPartType.L_LEGS, eTier.UW2);
		Assert.Equal("ambush", part.RobotName);
		Assert.Equal(2, part.RemainingCount);
		Assert.Single(OwnedParts.Instance.GetOwnedPartsList(eBodyPartType.L_LEGS, eTier.UW2));
		// The same part asked for under UW1 is null, since the record sits under the tier 2 key.
		Assert.Null(OwnedParts.Instance.GetOwnedPart("ambush", eBodyPartType.L_LEGS, eTier.UW1));
	}

	[Fact]
	public void PartsDataAnswersByTierTypeAndName()
	{
		// Tier 1 has three heads, and an empty or unknown name gives null rather than throwing.
		Assert.Equal(3, RobotParts.Instance.GetRobotPartsByTierValue(eTier.UW1, eBodyPartType.HEAD).Count);
		Assert.Null(RobotParts.Instance.GetPartInfo("", eTier.UW1, eBodyPartType.HEAD));
		Assert.Null(RobotParts.Instance.GetPartInfo("nobody", eTier.UW1, eBodyPartType.HEAD));
		Assert.Equal(2, RobotsNameInfoInAllTiers.Instance.GetTierofGivenRobot("midas"));
	}

	[Fact]
	public void BalanceIsKeptInThePrefs()
	{
		SecureData.UserData.Instance.Balance.AddCoins(30);
		SecureData.UserData.Instance.Balance.SubtractCoins(12);
		SecureData.UserData.Instance.Balance.SubtractCash(100);
		// Coins are stored as their decimal string, 30 - 12 = 18. Cash reads 900 after taking 100,
		// so it started at 1000.
		Assert.Equal("18", PlayerPrefs.GetString("Key_Balance_Coins"));
		Assert.Equal(900f, SecureData.UserData.Instance.Balance.Cash);
	}
}
