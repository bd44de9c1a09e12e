/// <summary>
/// Twenty-one packs run from pack1 = 0 to pack21 = 20, then blank = 21, and MAX = 22 counts every
/// member before it.
/// </summary>
public enum eGachaCoinPack {
	
	pack1,
	pack2,
	pack3,
	
	pack4,
	pack5,
	pack6,
	
	pack7,
	pack8,
	pack9,
	
	pack10,
	pack11,
	pack12,
	
	pack13,
	pack14,
	pack15,
	
	pack16,
	pack17,
	pack18,
	
	
	pack19,
	pack20,
	pack21,
	
	blank,
	
	MAX,
}
