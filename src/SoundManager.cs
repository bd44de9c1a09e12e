using UnityEngine;

/// <summary>
/// Plays the menus' sound effects. The engine stand-in has no audio, so a played effect is logged.
/// </summary>
public class SoundManager
{
	public void PlaySound(SoundEffect eSound)
	{
		Debug.Log("Sound : " + eSound);
	}
}
