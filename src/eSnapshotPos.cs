/// <summary>
/// The stances a robot takes for its snapshot.
/// </summary>
public enum eSnapshotPos
{
	STANCE_1
}
