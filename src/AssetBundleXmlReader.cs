using System;
using System.Collections.Generic;
using UnityEngine;


public class AssetBundleXmlReader : ABXMLReaderBase
{
	public AssetBundleXmlReader( string a_path, eParserType a_resourceType, bool a_shouldCheckLocal ) : base( a_path, a_resourceType, a_shouldCheckLocal )
	{
	}
	
	/// <summary>
	/// Appends one record per child of Root/Asset_Bundles without clearing the list, so calling
	/// twice duplicates entries.
	/// </summary>
	public void FillAllABData( ref List<AssetsBundleInfo> m_list )
	{		
		List<string> tempNodeList = GetAllChildrenNodeNamesList( "Root/Asset_Bundles" );
		
		for( int i = 0; i < tempNodeList.Count; i++ )	// Traverse all the asset bundles.

		{
			AssetsBundleInfo tempABInfo = new AssetsBundleInfo();

			// Set bundle name in the data object
			tempABInfo.BundleName = GetDataForNode( "Root/Asset_Bundles/" + tempNodeList[i] + "/Name" );

			// Set bundle type in the data object
			tempABInfo.BundleType = GetEnumFromString<eAssetBundleType>( GetDataForNode( "Root/Asset_Bundles/" + tempNodeList[i] + "/Type" ));

			// Set bundle essential info
			tempABInfo.IsEssential = GetBoolFromString( GetDataForNode( "Root/Asset_Bundles/" + tempNodeList[i] + "/Essential" ));

			// Set bundle version in the data object
			tempABInfo.BundleVersion = GetIntFromString( GetDataForNode( "Root/Asset_Bundles/" + tempNodeList[i] + "/Version" ));

			// Set scene list in the data object
			tempABInfo.SceneList = GetDataForNode( "Root/Asset_Bundles/" + tempNodeList[i] + "/SceneList" );

			m_list.Add( tempABInfo );
		}
	}



	// This function converts a string value to the corresponding enum type
	public static T GetEnumFromString<T>( string a_value )
	{
		try
		{ 
			// Matching ignores case, so "scene" and "Scene" both parse.
			return (T)System.Enum.Parse( typeof( T ), a_value, true ); 
		}
		catch
		{
			Debug.LogError( "Cannot find " + a_value + " in " + typeof( T ).ToString() + " enum : Returning 0 index value" );
		}
	
		// On an unknown name this falls back to the enum member whose value is 0.
		return (T)System.Enum.Parse( typeof( T ), "0" );
	}

	
	// This function converts a string value to a bool
	public static bool GetBoolFromString( string a_value )
	{
		// Only the exact uppercase "YES" counts; "yes", "true" or null give false.
		if( a_value == "YES" )
			return true;
        
		return false;
	}


	// This function converts a string value to an int
	public static int GetIntFromString( string a_value )
	{
		// A null value gives 0, but non-numeric text throws a FormatException.
		return Convert.ToInt32( a_value );
	}
		
	
	// This function converts a string value to a uint
	public static uint GetUIntFromString( string a_value )
	{
		return Convert.ToUInt32( a_value );
	}
	
	
	public static float GetFloatFromString( string a_value )
	{
		// Parsing follows the current culture, so "1.5" can fail where a comma is the decimal
		// separator.
		return float.Parse( a_value );
	}
	
}
