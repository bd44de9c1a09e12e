/// <summary>
/// The mode selection screen's own tutorial steps, in the order they run; INVALID (no scripted step)
/// comes last so that the screen's order comparisons leave it out of the early steps.
/// </summary>
public enum eMODESEL_TUTORIALSTATES
{
	MODESEL_FIRST_ENTRY,
	MODESEL_RAIDEN_INTRO,
	MODESEL_FRESPARRING_INTRO,
	MODESEL_TOURNAMENT_INTRO,
	MODESEL_TOURNAMENTINTRO_COMPLETE,
	MODESEL_ALLMODES_UNLOCK,
	PREFIGHTSEL_FIGHTBTN,
	INVALID
}
