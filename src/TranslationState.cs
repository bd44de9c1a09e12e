/// <summary>
/// Four states with implicit values START = 0, FWD = 1, END = 2 and BK = 3.
/// </summary>
public enum TranslationState
{
    START,
    FWD,
    END,
    BK
}
