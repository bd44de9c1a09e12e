/// <summary>
/// Eight leaderboard item types with implicit values from 0 to 7.
/// </summary>
public enum eRalletecLeaderboardItemType
{
    PrizeMoneyEarned,
    PlayerLevel,
    RobotsOwned,
    TimePlayed,
    AchievementPts,
    UpgradesInstalled,
    LocalMultiplayerFightsWon,
    OnlineMultiplayerFightsWon
}
