/// <summary>
/// Ten entries valued 0 to 9, with NoOfStatistics = 10 equal to their count.
/// </summary>
public enum eStatistics 
{
	Statistics1=0,
	Statistics2,
	Statistics3,
	Statistics4,
	Statistics5,
	Statistics6,

	Statistics7,
	Statistics8,
	Statistics9,
	Statistics10,
	NoOfStatistics,
}
