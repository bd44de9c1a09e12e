/*
 * Serializable record of a named library entry, with optional and open flags.
 */
using UnityEngine;

[System.Serializable]
public class ISD_Lib
{
    public string Name;
    public bool IsOptional;
    public bool IsOpen = true;
}
