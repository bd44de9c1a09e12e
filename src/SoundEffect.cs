/// <summary>
/// Sound effects for button taps, menu transitions, card flips and part selection.
/// </summary>
public enum SoundEffect
{
	Button_Tap,
	Button_Tap_Positive,
	Button_Tap_Negative,
	Menu_Transition,
	Card_Flip_sfx,
	BYOR_owned_part_selection
}
