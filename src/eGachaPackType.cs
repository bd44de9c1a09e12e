/// <summary>
/// Three pack tiers valued 0 to 2, with MAX = 3 equal to their count.
/// </summary>
public enum eGachaPackType {
	Bronze,
	Silver,
	Gold,
	MAX
}
