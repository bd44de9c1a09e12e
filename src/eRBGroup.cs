/// <summary>
/// Radio button group numbers.
/// </summary>
public enum eRBGroup
{
	NONE,
	FEATURE
}
