using UnityEngine;

/// <summary>
/// The game's shared settings, flags and small helpers.
/// </summary>
public class Globals
{
	public static int ConvertToInt(string strValue)
	{
		int iValue = 0;
		int.TryParse(strValue.Trim(), out iValue);
		return iValue;
	}
}
