/// <summary>
/// Twenty-one robots run from ambush = 0 to zeus = 20, then blank = 21, and MAX = 22 counts every
/// member before it.
/// </summary>
public enum eGachaRobot {
	
	ambush = 0,
	fatboy,
	biowar,
	
	atom,
	midas,
	sixshooter,
	
	blockbuster,
	blacktop,
	hollowjack,
	
	metro ,
	noisyboy,
	camelot,
	
	gridlock ,
	cardinalchaos ,
	cosmobot ,
	
	twincities ,
	albino,
	excavator,
	
	abandon,
	touchdown,
	zeus,
	blank,
	
	MAX,
}
