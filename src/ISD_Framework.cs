/*
 * Serializable record of a named framework entry, with optional and open flags.
 */
using UnityEngine;

[System.Serializable]
public class ISD_Framework
{
    public string Name;
    public bool IsOptional;
    public bool IsOpen = true;
}
