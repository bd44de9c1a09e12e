/*
 * Declares an empty class with only a public parameterless constructor.
 */
using System.Xml.Serialization;
using UnityEngine;

public class ShowStopperConstants
{
	public ShowStopperConstants()
	{
	}
}
