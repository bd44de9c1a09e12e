using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The robot parts the store sells, read from the robot parts data file (Resources/robot_parts): one
/// part a line as name, abbreviation, tier, part type, armor, power, speed, cash price, coin price,
/// discount, hot, new, unlock condition.
/// </summary>
public class RobotParts
{
	private static RobotParts m_objInstance = null;
	private List<RobotPartsData> m_listParts = new List<RobotPartsData>();
	private Dictionary<string, string> m_dictAbbreviations = new Dictionary<string, string>();

	public static RobotParts Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new RobotParts();
			}
			return m_objInstance;
		}
	}

	private RobotParts()
	{
		TextAsset data = (TextAsset)AssetBundles.LoadResource("robot_parts", null, typeof(TextAsset));
		foreach (string strLine in data.text.Split('\n'))
		{
			string[] fields = strLine.Trim().Split(',');
			if (fields.Length < 13 || fields[0].StartsWith("#"))
				continue;
			RobotPartsData part = new RobotPartsData();
			part.RobotName = fields[0];
			part.Tier = (eTier)Globals.ConvertToInt(fields[2]);
			part.PartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), fields[3]);
			part.HPS = new APS(Globals.ConvertToInt(fields[4]), Globals.ConvertToInt(fields[5]), Globals.ConvertToInt(fields[6]));
			part.CashPrice = Globals.ConvertToInt(fields[7]);
			part.CoinPrice = Globals.ConvertToInt(fields[8]);
			part.Discount = fields[9];
			part.IsHotSelling = fields[10] == "1";
			part.IsNewSelling = fields[11] == "1";
			part.UnlockCondition = fields[12];
			m_listParts.Add(part);
			m_dictAbbreviations[part.RobotName] = fields[1];
		}
	}

	/// <summary>
	/// The full robot name for a saved abbreviation; an unknown one is given back as it is.
	/// </summary>
	public string GetRobotNameForAbbr(string strAbbr)
	{
		foreach (KeyValuePair<string, string> pair in m_dictAbbreviations)
		{
			if (pair.Value == strAbbr)
				return pair.Key;
		}
		return strAbbr;
	}

	/// <summary>
	/// The abbreviation saved for a robot name; an unknown name is given back as it is.
	/// </summary>
	public string GetRobotAbbreviation(string strRobotName)
	{
		string strAbbr;
		if (m_dictAbbreviations.TryGetValue(strRobotName, out strAbbr))
			return strAbbr;
		return strRobotName;
	}

	public List<RobotPartsData> GetRobotPartsByTierValue(eTier eTier, eBodyPartType ePartType)
	{
		return m_listParts.FindAll(part => part.Tier == eTier && part.PartType == ePartType);
	}

	/// <summary>
	/// Null for an unknown or empty robot name.
	/// </summary>
	public RobotPartsData GetPartInfo(string strRobotName, eTier eTier, eBodyPartType ePartType)
	{
		if (string.IsNullOrEmpty(strRobotName))
			return null;
		return m_listParts.Find(part => part.RobotName == strRobotName && part.Tier == eTier && part.PartType == ePartType);
	}
}
