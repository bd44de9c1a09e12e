/// <summary>
/// Three color slots valued 0 to 2, with MAX = 3 equal to their count.
/// </summary>
public enum eRobotBodyColorOptions {
	MAIN_COLOR=0,
	SECOND_COLOR,
	THIRD_COLOR,
	MAX,
}
