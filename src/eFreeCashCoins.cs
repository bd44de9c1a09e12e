/// <summary>
/// The first member is explicitly 0, and the other three follow as 1, 2 and 3.
/// </summary>
public enum eFreeCashCoins
{
    FACEBOOK_LIKE = 0,
    YOUTUBE_LIKE,
    ADCOLONY_WATCH,
    OFFER_WALL
}
