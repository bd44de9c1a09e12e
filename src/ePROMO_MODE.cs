/// <summary>
/// Modes start at DEAL_MODE = 1 and WAIT_MODE = 2, so the default value 0 matches neither.
/// </summary>
public enum ePROMO_MODE {
	DEAL_MODE=1,
	WAIT_MODE,
}
