/// <summary>
/// Internal enum of three names valued 0 to 2, with MAX_COUNT = 3 equal to their count.
/// </summary>
internal enum eScreenNames {
	GUICamera,
	MainMenu,
	UIManager,
	MAX_COUNT,
}
