/// <summary>
/// COUNT = 2 equals the number of real members, so it can size arrays indexed by this enum.
/// </summary>
public enum eBundleIdentifier
{
	LOADING_SCENE,

	LOADING_SCENE_GAME,

	COUNT
}
