/// <summary>
/// Difficulties run from EASY = 0 to HARD = 2, with PRACTICE = 3 as a fourth value.
/// </summary>
public enum eFreeSparringDifficulty {
	EASY=0,
	MEDIUM,
	HARD,
	PRACTICE	
}
