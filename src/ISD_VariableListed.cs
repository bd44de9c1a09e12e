/*
 * Serializable keyed entry holding a type tag plus one field per value kind; Boolean defaults
 * true.
 */
using UnityEngine;

[System.Serializable]
public class ISD_VariableListed
{
    public ISD_PlistValueTypes Type;
    public string DictKey = string.Empty;

    public string StringValue = string.Empty;
    public int IntegerValue;
    public bool BooleanValue = true;
    public float FloatValue;

    public bool IsOpen = true;
}
