using UnityEngine;

/// <summary>
/// The game's shared settings, flags and small helpers.
/// </summary>
public class Globals
{
	// Analytics and ads services.
	public static bool gRGAEnable = true;
	public static bool gPlayhavenEnable = true;
	public static bool EnableAds = true;

	/// <summary>
	/// The game's layers by number.
	/// </summary>
	public static readonly string[] LAYERS = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "GUI", "ROBOT" };

	public static int ConvertToInt(string strValue)
	{
		int iValue = 0;
		int.TryParse(strValue.Trim(), out iValue);
		return iValue;
	}
}
