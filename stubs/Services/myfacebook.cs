// Stand-in for the social service (the game's Facebook leaderboard plugin), which is not rebuilt: it
// answers every leaderboard request with no scores and calls the caller back.
using System;
using UnityEngine;

public class myfacebook
{
	public static void LoadGarageLeaderboard(UIScrollList list, eRalletecLeaderboardItemType type, Action onLoaded)
	{
		Debug.Log("Social service stand-in: leaderboard " + type + " has no scores");
		if (onLoaded != null) onLoaded();
	}
}
