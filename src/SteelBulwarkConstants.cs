/*
 * Holds a float block damage reduction, zero until assigned through its property.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SteelBulwarkConstants
{
	private float m_fBlockDamageReduction = 0.0f;
	
	public SteelBulwarkConstants()
	{
	}

    public float BlockDamageReduction
    {
        get { return m_fBlockDamageReduction; }
        set { m_fBlockDamageReduction = value; }
    }
}
