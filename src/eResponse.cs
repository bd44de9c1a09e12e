/// <summary>
/// SUCESS = 0 and FAIL = -1, which makes success also the default value.
/// </summary>
public enum eResponse
{
	SUCESS,
	FAIL = -1 
}
