/// <summary>
/// Sides start at Left = 1 and Right = 2, so a default-valued field (0) matches neither member.
/// </summary>
public enum PlayerSide
{
    Left = 1,
    Right = 2,
}
