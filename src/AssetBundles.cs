using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's packaged resources and keeps each loaded one until the bundles are unloaded.
/// </summary>
public class AssetBundles
{
	private static Dictionary<string, UnityEngine.Object> m_dictLoadedResources = new Dictionary<string, UnityEngine.Object>();

	public static UnityEngine.Object LoadResource(string strPath)
	{
		return LoadResource(strPath, null, typeof(UnityEngine.Object));
	}

	/// <summary>
	/// Resources are found by their path; the bundle name may be null.
	/// </summary>
	public static UnityEngine.Object LoadResource(string strPath, string strBundleName, Type type)
	{
		UnityEngine.Object objResource;
		if (!m_dictLoadedResources.TryGetValue(strPath, out objResource) || objResource == null)
		{
			objResource = Resources.Load(strPath, type);
			m_dictLoadedResources[strPath] = objResource;
		}
		return objResource;
	}

	public static void UnloadAssetBundles()
	{
		Debug.Log("AssetBundles: released " + m_dictLoadedResources.Count + " resources " + string.Join(", ", m_dictLoadedResources.Keys));
		m_dictLoadedResources.Clear();
		Resources.UnloadUnusedAssets();
	}
}
