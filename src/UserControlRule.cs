/// <summary>
/// One rule of the user control settings: a control and the value it takes.
/// </summary>
[System.Serializable]
public class UserControlRule
{
	public string control;
	public string value;
}
