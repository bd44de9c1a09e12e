/// <summary>
/// Four kinds of plist value: string, integer, boolean and float.
/// </summary>
public enum ISD_PlistValueTypes
{
	String,
	Integer,
	Boolean,
	Float
}
