/// <summary>
/// One contextual store module and whether it is on.
/// </summary>
[System.Serializable]
public class CModuleMinistoreData
{
	public string module;
	public bool enabled;
}
