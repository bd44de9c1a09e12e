/*
 * Holds two float settings, each kept in a private field and read or written only through its
 * matching public property.
 */
using System.Xml.Serialization;
using UnityEngine;

public class PowerDrainConstants
{
	private float m_fBGDrainByLP;
	private float m_fBGDrainByHP;
	
	public PowerDrainConstants()
	{
	}

    public float BGDrainByLP
    {
        get { return m_fBGDrainByLP; }
        set { m_fBGDrainByLP = value; }
    }

    public float BGDrainByHP
    {
        get { return m_fBGDrainByHP; }
        set { m_fBGDrainByHP = value; }
    }
}
