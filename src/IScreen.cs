/// <summary>
/// What MainController calls on every screen: the mandatory functions each screen carries.
/// </summary>
public interface IScreen
{
	void GetAllHandler();
	void InitScreen();
	void ShowScreen(int index, int subIndex);
	void HideScreen();
	void UpdateScreen();
	void ShowPanel(string strPanelName);
	void HidePanel();
	string GetBackScreenName();
	int GetIndex();
	int GetSubIndex();
}
