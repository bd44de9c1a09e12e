/// <summary>
/// The kinds of the popup message: one OK button, or yes and no.
/// </summary>
public enum NotifyPopUp
{
	NOTIFY_OK,
	NOTIFY_YES_NO
}
