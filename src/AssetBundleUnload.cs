/*
 * Calls AssetBundles.UnloadAssetBundles when Unity sends the OnApplicationQuit message on
 * quitting.
 */
using UnityEngine;

public class AssetBundleUnload : MonoBehaviour
{
	void OnApplicationQuit()
	{
		AssetBundles.UnloadAssetBundles();
	}
}
