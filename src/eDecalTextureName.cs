/// <summary>
/// Four texture slots valued 0 to 3, with MAX_LENGTH = 4 equal to their count.
/// </summary>
public enum eDecalTextureName 
{
	head=0,
	legs,
	hands,
	torso,
	MAX_LENGTH,
}
