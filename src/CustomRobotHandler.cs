using Newtonsoft.Json;

/// <summary>
/// The player's saved BYOR robots, one a slot, kept in CustomPlayerPref as JSON.
/// </summary>
public class CustomRobotHandler
{
	private static CustomRobotHandler m_objInstance = null;

	public static CustomRobotHandler Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new CustomRobotHandler();
			}
			return m_objInstance;
		}
	}

	private static string SlotKey(int iSlot)
	{
		return "Key_BYOR_Robot_Slot_" + iSlot;
	}

	public bool IsBYORRobotExistInSlot(int iSlot)
	{
		return CustomPlayerPref.HasKey(SlotKey(iSlot));
	}

	/// <summary>
	/// A copy of the robot saved in the slot, or null for an empty slot.
	/// </summary>
	public CustomRobotData GetCustomRobotInfo(int iSlot)
	{
		if (!IsBYORRobotExistInSlot(iSlot))
			return null;
		return JsonConvert.DeserializeObject<CustomRobotData>(CustomPlayerPref.GetString(SlotKey(iSlot)));
	}

	public void SaveCustomRobot(CustomRobotData data)
	{
		CustomPlayerPref.SetString(SlotKey(data.CustomRobotSlot), JsonConvert.SerializeObject(data));
	}
}
