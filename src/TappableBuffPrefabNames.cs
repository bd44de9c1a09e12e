/*
 * Holds prefab name strings for the four tappable buffs; each buff has one button name and one
 * indicator name, both built from a shared prefix and the buff's upper-case identifier.
 */
using UnityEngine;

public class TappableBuffPrefabNames
{
	public const string Full_Health_BTN									= "buff_btn_FULL_HEALTH";
	public const string Full_Health_IND									= "buff_indicator_FULL_HEALTH";
	public const string Full_Battleguage_BTN							= "buff_btn_FULL_BATTLEGUAGE";
	public const string Full_Battleguage_IND							= "buff_indicator_FULL_BATTLEGUAGE";
	public const string Double_Damage_BTN								= "buff_btn_DOUBLE_DAMAGE";
	public const string Double_Damage_IND								= "buff_indicator_DOUBLE_DAMAGE";
	public const string Full_Defense_BTN								= "buff_btn_FULL_DEFENSE";
	public const string Full_Defense_IND								= "buff_indicator_FULL_DEFENSE";
}
