/*
 * Loads the robots-owned board into a list that holds an old row. The old row is destroyed and a
 * single LOADING... indicator row remains. Of the flag array registered through SetFlags, only
 * index 1, the index passed to LoadLeaderBoard, turns true.
 */
using UnityEngine;
using Xunit;

public class LeaderboardTests : Fresh
{
	[Fact]
	public void LoadLeaderBoardShowsTheLoadingRowAndSetsTheFlag()
	{
		Leaderboardmanager manager = Place<Leaderboardmanager>("social_screen");
		UIScrollList list = Place<UIScrollList>("leaderboard_list");
		list.AddItem(new GameObject("old_row"));
		bool[] loaded = new bool[3];
		manager.SetFlags(ref loaded);
		manager.LoadLeaderBoard(eRalletecLeaderboardItemType.RobotsOwned, list, 1);
		Assert.Equal(1, list.Count);
		Transform row = list.GetItem(0).transform;
		Assert.Equal("score_loading_indicator(Clone)", row.name);
		Assert.Equal("LOADING...", row.GetChild(0).GetComponent<SpriteText>().Text);
		Assert.Null(GameObject.Find("old_row"));
		Assert.Equal(new[] { false, true, false }, loaded);
	}
}
