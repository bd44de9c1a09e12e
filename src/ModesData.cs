using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fight modes' data by tier, read from Resources/modes: the tournament's and the ladder's fight
/// counts, the ladder's and free sparring's arenas, and the number of challenges.
/// </summary>
public class ModesData
{
	private static ModesData m_objInstance = null;
	private List<string[]> m_listTiers = new List<string[]>();

	public int TotalChallenges { get; private set; }

	public static ModesData Instance
	{
		get
		{
			if (m_objInstance == null)
			{
				m_objInstance = new ModesData();
			}
			return m_objInstance;
		}
	}

	private ModesData()
	{
		TextAsset data = (TextAsset)AssetBundles.LoadResource("modes", null, typeof(TextAsset));
		foreach (string strLine in data.text.Split('\n'))
		{
			string[] fields = strLine.Trim().Split(',');
			if (fields[0] == "challenges")
				TotalChallenges = Globals.ConvertToInt(fields[1]);
			else if (fields.Length == 5 && !fields[0].StartsWith("#"))
				m_listTiers.Add(fields);
		}
	}

	public int TierCount
	{
		get { return m_listTiers.Count; }
	}

	public int TournamentFights(int iTier) { return Globals.ConvertToInt(m_listTiers[iTier][1]); }
	public int LadderFights(int iTier) { return Globals.ConvertToInt(m_listTiers[iTier][2]); }
	public string LadderArena(int iTier) { return m_listTiers[iTier][3]; }
	public string FreeSparringArena(int iTier) { return m_listTiers[iTier][4]; }
}
