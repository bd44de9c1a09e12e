/// <summary>
/// Two layers with explicit start: GUI = 0 and OFFGUI = 1.
/// </summary>
public enum eGUILayer {
	GUI=0,
	OFFGUI
};
