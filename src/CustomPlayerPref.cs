/*
 * Static wrappers that pass each call straight to PlayerPrefs, and add bool values stored as the
 * ints 1 and 0.
 */
using UnityEngine;

/// <summary>
/// The game's saved settings, kept as plain values in the engine's PlayerPrefs.
/// </summary>
public class CustomPlayerPref
{
	public static bool HasKey(string strKey)
	{
		return PlayerPrefs.HasKey(strKey);
	}

	public static int GetInt(string strKey, int iDefault = 0)
	{
		return PlayerPrefs.GetInt(strKey, iDefault);
	}

	public static void SetInt(string strKey, int iValue)
	{
		PlayerPrefs.SetInt(strKey, iValue);
	}

	public static float GetFloat(string strKey, float fDefault = 0f)
	{
		return PlayerPrefs.GetFloat(strKey, fDefault);
	}

	public static void SetFloat(string strKey, float fValue)
	{
		PlayerPrefs.SetFloat(strKey, fValue);
	}

	public static string GetString(string strKey, string strDefault = "")
	{
		return PlayerPrefs.GetString(strKey, strDefault);
	}

	public static void SetString(string strKey, string strValue)
	{
		PlayerPrefs.SetString(strKey, strValue);
	}

	public static bool GetBool(string strKey, bool bDefault = false)
	{
		// Only a stored 1 reads true, so a stored 2 reads false. A missing key gives the default,
		// mapped to 1 or 0 before the lookup.
		return GetInt(strKey, bDefault ? 1 : 0) == 1;
	}

	public static void SetBool(string strKey, bool bValue)
	{
		// Writes through SetInt, so GetInt on the same key sees 1 or 0.
		SetInt(strKey, bValue ? 1 : 0);
	}
}
