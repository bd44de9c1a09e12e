/// <summary>
/// NONE = -1 marks no sub-menu; the four sub-menus take values 0 to 3.
/// </summary>
public enum ePauseSubMenuTypes {
	NONE=-1,

	PAUSE_MENU,
	BUTTON_CONFIG,
	COMMAND_LIST,
	SOUND_SETTING,
}
