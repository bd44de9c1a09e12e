/// <summary>
/// Three indices, U0 = 0, U1 = 1 and U2 = 2, so each value matches its suffix.
/// </summary>
public enum eMaterialIndex {
	U0,
	U1,
	U2
}
