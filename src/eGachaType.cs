/// <summary>
/// Three tiers valued 0 to 2, with MAX = 3 equal to their count.
/// </summary>
public enum eGachaType {
	Bronze,
	Silver,
	Gold,
	MAX
}
