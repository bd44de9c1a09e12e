/// <summary>
/// Six configurations valued 0 to 5, so CONFIG_n has the value n minus 1.
/// </summary>
public enum eButtonConfig {
	CONFIG_1,
	CONFIG_2,
	CONFIG_3,
	CONFIG_4,
	CONFIG_5,
	CONFIG_6,
}
