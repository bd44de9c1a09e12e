/*
 * Saves robots in slots 0 and 2 and opens the assembly screen with the sync flag set. After two
 * seconds it checks that snapshots exist only for those slots, that the built robot is gone, that
 * the flag is cleared and that the owned-robots screen is showing.
 */
using UnityEngine;
using Xunit;

public class BYORAssembleTests : Fresh
{
	[Fact]
	public void EachSavedRobotIsBuiltSnappedAndRemoved()
	{
		foreach (int slot in new[] { 0, 2 })
		{
			CustomRobotData data = new CustomRobotData();
			data.CustomRobotSlot = slot;
			data.CustomRobotPartInfo[0] = "axelrod";
			CustomRobotHandler.Instance.SaveCustomRobot(data);
		}
		Globals.IsFBSyncBYOR = true;
		MainController main = Menu.Open("BYORAssembleRobotsScreen");
		Engine.Run(2f);
		Assert.NotNull(MainController.m_arrBYORSnapshots[0]);
		Assert.Null(MainController.m_arrBYORSnapshots[1]);
		Assert.NotNull(MainController.m_arrBYORSnapshots[2]);
		Assert.Null(GameObject.Find("custom_robot"));
		Assert.Null(MainController.m_objCustomRobot);
		Assert.False(Globals.IsFBSyncBYOR);
		Assert.Equal("BYOROwnedRobotsScreen", main.CurrentScreenName);
		Assert.Null(GameObject.Find("BYORAssembleRobotsScreen"));
	}
}
