// Stand-in for the analytics service, which is not rebuilt: it logs each event it is sent.
using UnityEngine;

public class RalletecMobileAnalyticsManager
{
	private static RalletecMobileAnalyticsManager m_objInstance = new RalletecMobileAnalyticsManager();

	public static RalletecMobileAnalyticsManager getInstance() { return m_objInstance; }

	public void SendEvent(string category, string action, string label, string value, string balance)
	{
		Debug.Log("Analytics: " + category + " | " + action + " | " + label + " | " + value + " | " + balance);
	}
}
