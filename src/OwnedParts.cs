/*
 * Keeps counts of owned robot parts in four in-memory lists, one per tier, and stores each list as
 * a delimited string under its own CustomPlayerPref key. The single instance is created lazily
 * through Instance, and its constructor loads any saved strings into OwnedPartData records, then
 * writes all four keys back. Every lookup or change first picks a list by tier, then matches
 * entries on robot name and part type. The add, equip and unequip methods change only the
 * in-memory counts, so SaveAllTiersDataToPrefs has to be called afterwards for the changes to
 * reach the prefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OwnedParts
{
    /// <summary>
    /// Private, so the only way to build an instance is through Instance. Loading happens here, so
    /// the lists are filled the first time Instance is read.
    /// </summary>
    private OwnedParts()
    {
        Initialize();
    }

    /// <summary>
    /// Lazily assigned singleton, set on the first read of Instance and reused after that.
    /// </summary>
    private static OwnedParts m_objInstance = null;

    /// <summary>
    /// The four lists are static, so they belong to the type rather than the instance. Records are
    /// class objects shared by reference with callers of GetOwnedPart and GetOwnedPartsList.
    /// </summary>
    private static List<OwnedPartData> m_listTier1OwnedParts = new List<OwnedPartData>();
    private static List<OwnedPartData> m_listTier2OwnedParts = new List<OwnedPartData>();
    private static List<OwnedPartData> m_listTier3OwnedParts = new List<OwnedPartData>();
    private static List<OwnedPartData> m_listTier4OwnedParts = new List<OwnedPartData>();

    /// <summary>
    /// Builds the instance on first access, which also runs the load from prefs. Nothing here
    /// guards against two threads reading it at the same moment.
    /// </summary>
    public static OwnedParts Instance
    {
        get
        {
            if (m_objInstance == null)
            {
                m_objInstance = new OwnedParts();
            }
            return m_objInstance;
        }
    }

    /// <summary>
    /// Skips the load entirely when none of the four keys exist, so a first run leaves every list
    /// empty and writes nothing to the prefs.
    /// </summary>
    private void Initialize()
    {
        if (DataAvailableInPrefs())
        {
            ReadAllTiersDataFromPrefs();
        }
    }

    /// <summary>
    /// Returns true if at least one tier key exists. The keys are checked in order and the check
    /// stops at the first hit, so a single saved tier is enough to trigger a load of all four.
    /// </summary>
    private bool DataAvailableInPrefs()
    {
        bool bDataAvailable = false;
        if (
            CustomPlayerPref.HasKey("Key_Tier1_Owned_Parts_Data") ||
            CustomPlayerPref.HasKey("Key_Tier2_Owned_Parts_Data") ||
            CustomPlayerPref.HasKey("Key_Tier3_Owned_Parts_Data") ||
            CustomPlayerPref.HasKey("Key_Tier4_Owned_Parts_Data")
           )
        {
            bDataAvailable = true;
        }
        return bDataAvailable;
    }

    /// <summary>
    /// Parses every tier string back into records and then saves, which rewrites all four keys. A
    /// tier with no key or no data is written back as an empty string.
    /// </summary>
    private void ReadAllTiersDataFromPrefs()
    {
        // The integers 0 to 3 are cast to eTier. Only values that match one of the four named
        // cases read a key; any other value leaves sData empty and the tier is skipped.
        for (int iTier = 0; iTier < 4; iTier++)
        {
            string sData = string.Empty;
            switch ((eTier)iTier)
            {
                case eTier.UW1:
                    sData = CustomPlayerPref.GetString("Key_Tier1_Owned_Parts_Data");
                    break;
                case eTier.UW2:
                    sData = CustomPlayerPref.GetString("Key_Tier2_Owned_Parts_Data");
                    break;
                case eTier.WRB1:
                    sData = CustomPlayerPref.GetString("Key_Tier3_Owned_Parts_Data");
                    break;
                case eTier.WRB2:
                    sData = CustomPlayerPref.GetString("Key_Tier4_Owned_Parts_Data");
                    break;
            }
            if (!string.IsNullOrEmpty(sData))
            {
                // Records are separated by "|||". The saver ends every record with that separator,
                // so splitting leaves one empty trailing element. For example, "A,1,0,3,1,2|||"
                // splits into ["A,1,0,3,1,2", ""].
                string[] stringSeperators = new string[] { "|||" };
                string[] arrRobotsData = sData.Split(stringSeperators, StringSplitOptions.None);
                // Stops before the last element, which is the empty text after the final "|||". A
                // string missing its trailing separator would lose its last record here.
                for (int iRobot = 0; iRobot < arrRobotsData.Length - 1; iRobot++)
                {
                    // The six comma-separated fields are the robot abbreviation, part type, tier,
                    // total, used and remaining, in the same order SaveTierDataToPrefs writes
                    // them. A record with fewer than six fields throws IndexOutOfRangeException.
                    string[] robotData = arrRobotsData[iRobot].Split(',');
                    OwnedPartData objOwnedPartData = new OwnedPartData();
                    // The pref stores the abbreviation, so the full robot name is looked up again
                    // here. Name matching in the other methods depends on this lookup returning
                    // the same name that was used when the part was added.
                    objOwnedPartData.RobotName = RobotParts.Instance.GetRobotNameForAbbr(robotData[0]);
                    // The saver writes enums as integers, and Enum.Parse accepts a numeric string.
                    // Text that is neither a member name nor a number throws ArgumentException.
                    objOwnedPartData.PartType = (eBodyPartType)System.Enum.Parse(typeof(eBodyPartType), robotData[1]);
                    objOwnedPartData.Tier = (eTier)System.Enum.Parse(typeof(eTier), robotData[2]);
                    objOwnedPartData.TotalCount = System.Convert.ToInt32(robotData[3]);
                    objOwnedPartData.UsedCount = System.Convert.ToInt32(robotData[4]);
                    // RemainingCount is taken as stored rather than recomputed from total minus
                    // used.
                    objOwnedPartData.RemainingCount = System.Convert.ToInt32(robotData[5]);
                    // The record goes to the list matching its own Tier field, not necessarily the
                    // tier whose key it was read from.
                    AddPartInOwnedList(objOwnedPartData);
                }
            }
        }
        // Rewrites all four keys from the parsed lists right after loading.
        SaveAllTiersDataToPrefs();
    }

    /// <summary>
    /// Serialises one tier's list as abbreviation,type,tier,total,used,remaining followed by "|||"
    /// for each record. A tier value matching none of the cases writes nothing.
    /// </summary>
    private void SaveTierDataToPrefs(eTier eTier)
    {
        string sSaveData = string.Empty;
        switch (eTier)
        {
            case global::eTier.UW1:
                // An empty list produces an empty string, which overwrites any earlier data for
                // this tier.
                sSaveData = string.Empty;
                foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
                {
                    // Enums are written as their integer values. For example, a part with type 1,
                    // tier 0, total 3 and used 1 is written as "abbr,1,0,3,1,2|||", where abbr is
                    // whatever GetRobotAbbreviation returns for that robot.
                    sSaveData = sSaveData + RobotParts.Instance.GetRobotAbbreviation(objOwnedPartData.RobotName) + "," +
                        ((int)objOwnedPartData.PartType) + "," +
                        ((int)objOwnedPartData.Tier) + "," +
                        objOwnedPartData.TotalCount + "," +
                        objOwnedPartData.UsedCount + "," +
                        objOwnedPartData.RemainingCount +
                        "|||";
                }
                CustomPlayerPref.SetString("Key_Tier1_Owned_Parts_Data", sSaveData);
                break;
            case global::eTier.UW2:
                sSaveData = string.Empty;
                foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
                {
                    sSaveData = sSaveData + RobotParts.Instance.GetRobotAbbreviation(objOwnedPartData.RobotName) + "," +
                        ((int)objOwnedPartData.PartType) + "," +
                        ((int)objOwnedPartData.Tier) + "," +
                        objOwnedPartData.TotalCount + "," +
                        objOwnedPartData.UsedCount + "," +
                        objOwnedPartData.RemainingCount +
                        "|||";
                }
                CustomPlayerPref.SetString("Key_Tier2_Owned_Parts_Data", sSaveData);
                break;
            case global::eTier.WRB1:
                sSaveData = string.Empty;
                foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
                {
                    sSaveData = sSaveData + RobotParts.Instance.GetRobotAbbreviation(objOwnedPartData.RobotName) + "," +
                        ((int)objOwnedPartData.PartType) + "," +
                        ((int)objOwnedPartData.Tier) + "," +
                        objOwnedPartData.TotalCount + "," +
                        objOwnedPartData.UsedCount + "," +
                        objOwnedPartData.RemainingCount +
                        "|||";
                }
                CustomPlayerPref.SetString("Key_Tier3_Owned_Parts_Data", sSaveData);
                break;
            case global::eTier.WRB2:
                sSaveData = string.Empty;
                foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
                {
                    sSaveData = sSaveData + RobotParts.Instance.GetRobotAbbreviation(objOwnedPartData.RobotName) + "," +
                        ((int)objOwnedPartData.PartType) + "," +
                        ((int)objOwnedPartData.Tier) + "," +
                        objOwnedPartData.TotalCount + "," +
                        objOwnedPartData.UsedCount + "," +
                        objOwnedPartData.RemainingCount +
                        "|||";
                }
                CustomPlayerPref.SetString("Key_Tier4_Owned_Parts_Data", sSaveData);
                break;
        }
    }

    /// <summary>
    /// Used only by the loader. It routes a parsed record by its Tier and appends it without
    /// checking for an existing entry with the same robot and part, so duplicates in the saved
    /// string stay as separate records.
    /// </summary>
    private void AddPartInOwnedList(OwnedPartData partData)
    {
        switch (partData.Tier)
        {
            case eTier.UW1:
                m_listTier1OwnedParts.Add(partData);
                break;
            case eTier.UW2:
                m_listTier2OwnedParts.Add(partData);
                break;
            case eTier.WRB1:
                m_listTier3OwnedParts.Add(partData);
                break;
            case eTier.WRB2:
                m_listTier4OwnedParts.Add(partData);
                break;
        }
    }

    /// <summary>
    /// Returns the first record in the tier's list whose robot name matches without regard to case
    /// and whose part type matches, or null if none does. The record returned is the stored object,
    /// so changing it changes the owned data.
    /// </summary>
    public OwnedPartData GetOwnedPart(string robotName, eBodyPartType ePartType, eTier eTier)
    {
        // Defaults to the tier 1 list, which is searched when eTier matches none of the four
        // cases.
        List<OwnedPartData> listOwnedParts = m_listTier1OwnedParts;
        switch (eTier)
        {
            case global::eTier.UW1:
                listOwnedParts = m_listTier1OwnedParts;
                break;
            case global::eTier.UW2:
                listOwnedParts = m_listTier2OwnedParts;
                break;
            case global::eTier.WRB1:
                listOwnedParts = m_listTier3OwnedParts;
                break;
            case global::eTier.WRB2:
                listOwnedParts = m_listTier4OwnedParts;
                break;
        }
        foreach (OwnedPartData objOwnedPartData in listOwnedParts)
        {
            // Both names are lower-cased before comparing, so "Alpha" and "alpha" match here.
            // IsAllreadyOwned, AddPartInOwnedList, EquipPart and UnequipPart compare names exactly
            // instead.
            if (objOwnedPartData.RobotName.ToLower() == robotName.ToLower() && objOwnedPartData.PartType == ePartType)
            {
                return objOwnedPartData;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns a new list holding every record of the given part type in the tier, in list order,
    /// across all robots. The list itself is a fresh copy, but its entries are the stored records.
    /// </summary>
    public List<OwnedPartData> GetOwnedPartsList(eBodyPartType ePartType, eTier eTier)
    {
        List<OwnedPartData> listSearchRobotParts = new List<OwnedPartData>();
        // Defaults to the tier 1 list, as in GetOwnedPart.
        List<OwnedPartData> listOwnedParts = m_listTier1OwnedParts;
        switch (eTier)
        {
            case global::eTier.UW1:
                listOwnedParts = m_listTier1OwnedParts;
                break;
            case global::eTier.UW2:
                listOwnedParts = m_listTier2OwnedParts;
                break;
            case global::eTier.WRB1:
                listOwnedParts = m_listTier3OwnedParts;
                break;
            case global::eTier.WRB2:
                listOwnedParts = m_listTier4OwnedParts;
                break;
        }
        foreach (OwnedPartData objOwnedPartData in listOwnedParts)
        {
            // The extra Tier check means an unmatched eTier, which falls back to the tier 1 list,
            // normally yields an empty result instead of tier 1 parts.
            if (objOwnedPartData.PartType == ePartType && objOwnedPartData.Tier == eTier)
            {
                listSearchRobotParts.Add(objOwnedPartData);
            }
        }
        return listSearchRobotParts;
    }

    /// <summary>
    /// True only when a record with the exact robot name and part type exists and its TotalCount is
    /// above zero, so a record whose total has reached zero counts as not owned. An unmatched tier
    /// returns false.
    /// </summary>
    public bool IsAllreadyOwned(string sRobotName, eBodyPartType ePartType, eTier eTier)
    {
        bool bOwned = false;
        switch (eTier)
        {
            case global::eTier.UW1:
                foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType && objOwnedPartData.TotalCount > 0)
                    {
                        bOwned = true;
                        break;
                    }
                }
                break;
            case global::eTier.UW2:
                foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType && objOwnedPartData.TotalCount > 0)
                    {
                        bOwned = true;
                        break;
                    }
                }
                break;
            case global::eTier.WRB1:
                foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType && objOwnedPartData.TotalCount > 0)
                    {
                        bOwned = true;
                        break;
                    }
                }
                break;
            case global::eTier.WRB2:
                foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType && objOwnedPartData.TotalCount > 0)
                    {
                        bOwned = true;
                        break;
                    }
                }
                break;
        }
        return bOwned;
    }

    /// <summary>
    /// Adds iCount to the matching record's total, or creates a record when none exists, and
    /// recomputes remaining as total minus used. For example, total 2 and used 1 plus iCount 3
    /// gives total 5 and remaining 4. Nothing is saved here, and iCount is not checked, so a
    /// negative value lowers the total.
    /// </summary>
    public void AddPartInOwnedList(string sRobotName, eBodyPartType ePartType, eTier eTier, int iCount = 1)
    {
        bool bPartAvailable = false;
        // These debug messages are logged on every call, before the tier is matched.
        Debug.Log("Robot Name : " + sRobotName);
        Debug.Log("Robot ePartType : " + ePartType);
        Debug.Log("Robot eTier : " + eTier);
        switch (eTier)
        {
            case global::eTier.UW1:
                bPartAvailable = false;
                foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
                {
                    // The name comparison is exact and case-sensitive, so a name differing only in
                    // case creates a second record instead of updating the first.
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        bPartAvailable = true;
                        objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                if (!bPartAvailable)
                {
                    OwnedPartData objOwnedPartData = new OwnedPartData();
                    objOwnedPartData.RobotName = sRobotName;
                    objOwnedPartData.PartType = ePartType;
                    objOwnedPartData.Tier = eTier;
                    // A new record starts from whatever counts the OwnedPartData constructor gives
                    // it, then adds iCount. Tier is set from the argument, which keeps the record
                    // in the list that the later tier-based lookups search.
                    objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                    objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                    m_listTier1OwnedParts.Add(objOwnedPartData);
                }
                break;
            case global::eTier.UW2:
                bPartAvailable = false;
                foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        bPartAvailable = true;
                        objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                if (!bPartAvailable)
                {
                    OwnedPartData objOwnedPartData = new OwnedPartData();
                    objOwnedPartData.RobotName = sRobotName;
                    objOwnedPartData.PartType = ePartType;
                    objOwnedPartData.Tier = eTier;
                    objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                    objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                    m_listTier2OwnedParts.Add(objOwnedPartData);
                }
                break;
            case global::eTier.WRB1:
                bPartAvailable = false;
                foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        bPartAvailable = true;
                        objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                if (!bPartAvailable)
                {
                    OwnedPartData objOwnedPartData = new OwnedPartData();
                    objOwnedPartData.RobotName = sRobotName;
                    objOwnedPartData.PartType = ePartType;
                    objOwnedPartData.Tier = eTier;
                    objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                    objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                    m_listTier3OwnedParts.Add(objOwnedPartData);
                }
                break;
            case global::eTier.WRB2:
                bPartAvailable = false;
                foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        bPartAvailable = true;
                        objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                if (!bPartAvailable)
                {
                    OwnedPartData objOwnedPartData = new OwnedPartData();
                    objOwnedPartData.RobotName = sRobotName;
                    objOwnedPartData.PartType = ePartType;
                    objOwnedPartData.Tier = eTier;
                    objOwnedPartData.TotalCount = objOwnedPartData.TotalCount + iCount;
                    objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                    m_listTier4OwnedParts.Add(objOwnedPartData);
                }
                break;
        }
    }

    /// <summary>
    /// Marks one more unit of the matching part as in use and recomputes remaining. If no record
    /// matches, nothing happens. The counts are not bounded here, so equipping with total 1 and
    /// used 1 gives used 2 and remaining -1.
    /// </summary>
    public void EquipPart(string sRobotName, eBodyPartType ePartType, eTier eTier)
    {
        switch (eTier)
        {
            case global::eTier.UW1:
                foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount++;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.UW2:
                foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount++;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.WRB1:
                foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount++;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.WRB2:
                foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount++;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reverses EquipPart by lowering UsedCount by one and recomputing remaining. No lower bound is
    /// applied, so calling it with used 0 gives used -1 and a remaining count one above the total.
    /// </summary>
    public void UnequipPart(string sRobotName, eBodyPartType ePartType, eTier eTier)
    {
        switch (eTier)
        {
            case global::eTier.UW1:
                foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount--;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.UW2:
                foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount--;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.WRB1:
                foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount--;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
            case global::eTier.WRB2:
                foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
                {
                    if (objOwnedPartData.RobotName == sRobotName && objOwnedPartData.PartType == ePartType)
                    {
                        objOwnedPartData.UsedCount--;
                        objOwnedPartData.RemainingCount = objOwnedPartData.TotalCount - objOwnedPartData.UsedCount;
                        break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Writes each tier in turn by casting 0 to 3 to eTier, the same mapping the loader uses. This
    /// is the only public way to persist the changes made by AddPartInOwnedList, EquipPart and
    /// UnequipPart.
    /// </summary>
    public void SaveAllTiersDataToPrefs()
    {
        for (int iTier = 0; iTier < 4; iTier++)
        {
            SaveTierDataToPrefs((eTier)iTier);
        }
    }

    /// <summary>
    /// Builds a multi-line text dump with a header for each tier followed by each record's own
    /// ToString on its own line. An empty tier shows only its header.
    /// </summary>
    public override string ToString()
    {
        string sString = "Tier 1 - >\n";
        foreach (OwnedPartData objOwnedPartData in m_listTier1OwnedParts)
        {
            sString = sString + objOwnedPartData.ToString() + "\n";
        }
        sString = sString + "\nTier 2 - >\n";
        foreach (OwnedPartData objOwnedPartData in m_listTier2OwnedParts)
        {
            sString = sString + objOwnedPartData.ToString() + "\n";
        }
        sString = sString + "\nTier 3 - >\n";
        foreach (OwnedPartData objOwnedPartData in m_listTier3OwnedParts)
        {
            sString = sString + objOwnedPartData.ToString() + "\n";
        }
        sString = sString + "\nTier 4 - >\n";
        foreach (OwnedPartData objOwnedPartData in m_listTier4OwnedParts)
        {
            sString = sString + objOwnedPartData.ToString() + "\n";
        }
        return sString;
    }
}
