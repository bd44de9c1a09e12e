using UnityEngine;

public class Leaderboardmanager : BaseScreen 
{
    int m_iSLIndex = 0;
    bool[] m_bIsFBLeaderboardLoaded;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void SetFlags(ref bool[] bIsFBLeaderboardLoaded)
    {
        // Keeps the caller's array itself, so flags set on load show up in the caller's copy.
        m_bIsFBLeaderboardLoaded = bIsFBLeaderboardLoaded;
    }

    public void LoadLeaderBoard(eRalletecLeaderboardItemType type, UIScrollList sl,int index)
    {
        m_iSLIndex = index;
        sl.ClearList(true);
        // Placeholder row so the list is not empty while the service answers.
        GameObject loadingItem = (GameObject)Instantiate(AssetBundles.LoadResource("menuprefabs/Social/score_loading_indicator"));
        loadingItem.transform.GetChild(0).GetComponent<SpriteText>().Text = GetValueText("loading_text");
        sl.AddItem(loadingItem);            

         // Each request marks its own index when its callback runs, even if a newer one is pending.
         myfacebook.LoadGarageLeaderboard(sl, type, delegate
         {                
                 m_bIsFBLeaderboardLoaded[index] = true;
         });
    }
}
