// Stand-in for the ad service, which is not rebuilt: it logs each placement it is asked for and shows nothing.
using UnityEngine;

public class CPlayHaven
{
	private static CPlayHaven m_objInstance = new CPlayHaven();

	public static CPlayHaven Instance { get { return m_objInstance; } }

	public void ContentRequest(string placement)
	{
		Debug.Log("Ads: placement " + placement);
	}
}
