/// <summary>
/// NONE = -1 means no music; the two music types take values 0 and 1.
/// </summary>
public enum eMusicType
{
	NONE = -1,
	THEME_MUSIC,
	ROBOT_THEME_MUSIC
}
