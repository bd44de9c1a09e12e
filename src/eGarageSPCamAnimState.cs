/// <summary>
/// Five states from GarageAnim_1 = 1 to GarageAnim_5 = 5, so each suffix equals its value.
/// </summary>
public enum eGarageSPCamAnimState 
{
	GarageAnim_1=1,
	GarageAnim_2,
	GarageAnim_3,
	GarageAnim_4,
	GarageAnim_5,
}
