/*
 * Groups a body color option, color pack id and integer color index, each reachable both as a
 * public field and through a pass-through property.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SelectedColorInfo
{
    public eRobotBodyColorOptions m_objBodyColorOption;
    public COLOR_PACK_ID		  m_objColorPackId;
    /// <summary>
    /// Stored as given with no range check, so a negative or out-of-range index is kept as is.
    /// </summary>
    public int                    m_objColorIndex;
	
	public SelectedColorInfo()
	{
	}
    
    public eRobotBodyColorOptions BodyColorOption
    {
        get
        {
            return this.m_objBodyColorOption;
        }
        set
        {
            this.m_objBodyColorOption = value;
        }
    }

    public COLOR_PACK_ID ColorPackId
    {
        get
        {
            return this.m_objColorPackId;
        }
        set
        {
            this.m_objColorPackId = value;
        }
    }

    public int ColorIndex
    {
        get
        {
            return this.m_objColorIndex;
        }
        set
        {
            this.m_objColorIndex = value;
        }
    }
}
