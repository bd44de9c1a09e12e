/// <summary>
/// A robot's or part's stats: armor, power and speed. Rank is their sum.
/// </summary>
public class APS
{
	public int Armor;
	public int Power;
	public int Speed;

	public APS()
	{
	}

	public APS(int iArmor, int iPower, int iSpeed)
	{
		Armor = iArmor;
		Power = iPower;
		Speed = iSpeed;
	}

	public int Rank
	{
		get { return Armor + Power + Speed; }
	}

	public static APS operator +(APS a, APS b)
	{
		return new APS(a.Armor + b.Armor, a.Power + b.Power, a.Speed + b.Speed);
	}

	public static APS operator -(APS a, APS b)
	{
		return new APS(a.Armor - b.Armor, a.Power - b.Power, a.Speed - b.Speed);
	}

	public override string ToString()
	{
		return "A:" + Armor + " P:" + Power + " S:" + Speed;
	}
}
