/// <summary>
/// A fighting robot's animation state.
/// </summary>
public enum CharacterState
{
	IDLE
}
