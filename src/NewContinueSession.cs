/*
 * Static fields shared program-wide; the flag starts false, the others keep their type defaults.
 */
using UnityEngine;

class NewContinueSession
{
	public static bool isContinueSession = false;
	public static int tier;
	public static eGameModes gameMode;
	public static eFreeSparringDifficulty fsdifficulty; 
	
}
