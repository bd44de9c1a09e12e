/// <summary>
/// Four states valued 0 to 3, declared in the order OPEN, CLOSING, CLOSED, OPENING.
/// </summary>
public enum eFlipState
{
	OPEN,
	CLOSING,
	CLOSED,
	OPENING
}
