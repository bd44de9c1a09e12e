/*
 * Spawns the in-game menu prefab from asset bundles at the world origin on Awake.
 */
using UnityEngine;
 
public class InitInGameMenu : MonoBehaviour 
{		
	void Awake()
	{
        // Initialize In-Game Menu Things Here
        string menuUrl = "menuprefabs/ingame_menu_960x640";

        // Awake runs before Start, so the menu exists early.
        Instantiate(AssetBundles.LoadResource(menuUrl), Vector3.zero, Quaternion.identity);
	}

	void Start () 
	{
 
	}

    void Update()
    {
       
    }
}
