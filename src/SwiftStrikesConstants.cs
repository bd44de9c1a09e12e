/*
 * Holds one float multiplier, read and written through a property and zero until set.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SwiftStrikesConstants
{
	private float m_fLPDamageMultiplier;
	
	public SwiftStrikesConstants()
	{
	}

    public float LPDamageMultiplier
    {
        get { return m_fLPDamageMultiplier; }
        set { m_fLPDamageMultiplier = value; }
    }
}
