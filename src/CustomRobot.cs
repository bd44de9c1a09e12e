using UnityEngine;

/// <summary>
/// A BYOR robot's model in the garage: a robot body with one child a part slot, each holding the part
/// of the robot chosen for that slot.
/// </summary>
public class CustomRobot
{
	private static readonly Color DEFAULT_COLOR = Color.white;

	private GameObject m_objRobot = null;
	private CustomRobotData m_objData = null;

	/// <summary>
	/// The animation the model plays.
	/// </summary>
	public string CurrentAnimation { get; private set; }

	/// <summary>
	/// An empty robot body standing in the arena.
	/// </summary>
	public CustomRobot(string strArenaName)
	{
		m_objData = new CustomRobotData();
		CreateRobot(strArenaName);
	}

	/// <summary>
	/// The robot of data with its parts; painted the default colour when bDefaultColor, else left for
	/// ChangeRobotColor. An opponent's robot faces the player.
	/// </summary>
	public CustomRobot(CustomRobotData data, string strArenaName, bool bDefaultColor, bool bIsOpponent)
	{
		m_objData = data;
		CreateRobot(strArenaName);
		for (int i = 0; i < 6; i++)
		{
			if (!string.IsNullOrEmpty(data.CustomRobotPartInfo[i]))
				ChangeRobotPart((eBodyPartType)i, data.CustomRobotPartInfo[i]);
		}
		if (bDefaultColor)
			PaintRobot(DEFAULT_COLOR);
		if (bIsOpponent)
			m_objRobot.transform.Rotate(0f, 180f, 0f);
	}

	private void CreateRobot(string strArenaName)
	{
		m_objRobot = (GameObject)Object.Instantiate(AssetBundles.LoadResource("byor/robot_body", null, typeof(GameObject)));
		m_objRobot.name = "custom_robot";
		GameObject arena = GameObject.Find(strArenaName);
		if (arena != null)
			m_objRobot.transform.position = arena.transform.position;
		for (int i = 0; i < 6; i++)
			m_objRobot.transform.Find(((eBodyPartType)i).ToString().ToLower());
	}

	public Transform GetRobotTransform()
	{
		return m_objRobot.transform;
	}

	/// <summary>
	/// Puts the part of the named robot into the slot, in place of the part it held.
	/// </summary>
	public void ChangeRobotPart(eBodyPartType ePartType, string strRobotName)
	{
		Transform slot = m_objRobot.transform.Find(ePartType.ToString().ToLower());
		foreach (Transform oldPart in slot)
			Object.Destroy(oldPart.gameObject);
		string strPartName = strRobotName.ToLower() + "_" + ePartType.ToString().ToLower();
		GameObject part = (GameObject)Object.Instantiate(AssetBundles.LoadResource("byor/parts/" + strPartName, null, typeof(GameObject)));
		part.name = strPartName;
		part.transform.parent = slot;
	}

	/// <summary>
	/// Paints the robot the colour saved for its slot.
	/// </summary>
	public void ChangeRobotColor()
	{
		string strKey = "Key_BYOR_Robot_Color_" + m_objData.CustomRobotSlot;
		Color color = DEFAULT_COLOR;
		if (CustomPlayerPref.HasKey(strKey))
		{
			string[] rgb = CustomPlayerPref.GetString(strKey).Split(',');
			color = new Color(Globals.ConvertToInt(rgb[0]) / 255f, Globals.ConvertToInt(rgb[1]) / 255f, Globals.ConvertToInt(rgb[2]) / 255f);
		}
		PaintRobot(color);
	}

	private void PaintRobot(Color color)
	{
		foreach (Transform slot in m_objRobot.transform)
			foreach (Transform part in slot)
				part.renderer.material.color = color;
	}

	/// <summary>
	/// Plays the menu stance of the robot's first animation set.
	/// </summary>
	public void PlayMenuStanceAnimation(eSnapshotPos eStance)
	{
		string strAnimSet = string.IsNullOrEmpty(m_objData.CustomRobotAnimInfo[0]) ? "bluebot" : m_objData.CustomRobotAnimInfo[0];
		CurrentAnimation = strAnimSet + "_menu_" + eStance.ToString().ToLower();
	}

	public void DestroyRobot()
	{
		Object.Destroy(m_objRobot);
		m_objRobot = null;
	}
}
