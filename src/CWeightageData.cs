/// <summary>
/// One offer's weighting in the contextual store.
/// </summary>
[System.Serializable]
public class CWeightageData
{
	public string id;
	public int weightage;
}
