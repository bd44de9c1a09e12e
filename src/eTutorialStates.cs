/// <summary>
/// The first-time tutorial's steps in the order a new player meets them; the screens compare them by
/// that order. A new player starts at MODESEL_FORCE_INTRO.
/// </summary>
public enum eTutorialStates
{
	MODESEL_FORCE_INTRO,
	PARTSEL_INTRODUCTION,
	PARTSEL_GET_STARTED,
	PARTSEL_SELECT_HEAD,
	PARTSEL_APPLY_ONE_OF_HEAD,
	PARTSEL_SELECT_TORSO,
	PARTSEL_APPLY_ONE_OF_TORSO,
	PARTSEL_CUSTOMIZATION_COMPLETE,
	PARTSEL_PERSONALIZE_ROBOT,
	MODESEL_TOURNAMENT_INTRO,
	MODESEL_TOURNAMENTINTRO_COMPLETE,
	MODESEL_BYOR_RENAMED,
	MODESEL_ALLMODES_UNLOCK,
	/// <summary>
	/// A player who has finished the tutorial.
	/// </summary>
	TUTORIAL_COMPLETE
}
