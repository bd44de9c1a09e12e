/// <summary>
/// Element kinds numbered from 1, so the default value 0 names neither.
/// </summary>
public enum eElementType { FIRE = 1, ICE = 2 }
