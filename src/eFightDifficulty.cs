/// <summary>
/// Difficulty starts at EASY = 1 and reaches EXTREME = 4, so 0 has no member.
/// </summary>
public enum eFightDifficulty {
	EASY=1,
	CHALLENGING,
	HARD,
	EXTREME
}
