/// <summary>
/// INVALID = -1 marks no popup; the three popup types take values 0 to 2.
/// </summary>
public enum eFightWarningPopUpType
{
	INVALID=-1,
	BUFF_BTN_POPUP,
	UPGRADE_BTN_POPUP,
	EQUALIZE_BTN_POPUP,

}
