using UnityEngine;

/// <summary>
/// Plays the menus' sound effects. The engine stand-in has no audio, so a played effect is logged.
/// </summary>
public class SoundManager
{
	public SoundEffect LastPlayed { get; private set; }

	public void PlaySound(SoundEffect eSound)
	{
		LastPlayed = eSound;
		Debug.Log("Sound : " + eSound);
	}
}
