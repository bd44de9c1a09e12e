using UnityEngine;

/// <summary>
/// Placed in a scene to create that scene's screen controller from a packaged prefab; which one is
/// chosen by controllerType.
/// </summary>
public class LoadController : MonoBehaviour 
{

	public CONTROLLER_TYPE controllerType;
	#region Monobehavior funcations

	// Use this for initialization
	void Awake () 
	{
		// Runs in Awake so the controller exists before any Start call in the scene.
		InstantiateController();
	}

    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update () 
    {
	}

	#endregion

	// Instantiate the controller as per the controller type
	// will be called from one screen to another screen.
	void InstantiateController()
	{
		// A type with no case here creates nothing.
		switch (controllerType)
		{
			case CONTROLLER_TYPE.MAIN_CONTROLLER:
			
				// The clone is renamed because Instantiate appends "(Clone)"; each controller then
				// carries the plain prefab name.
				GameObject mainController = Instantiate(AssetBundles.LoadResource("controller_prefabs/MainUIController", null, typeof(GameObject))) as GameObject;
				mainController.name = "MainUIController";
				break;

			// added for LoadingPanel controller 
			case CONTROLLER_TYPE.LOADING:
							
				GameObject loadingController = Instantiate(AssetBundles.LoadResource("controller_prefabs/LoadingPanel", null, typeof(GameObject))) as GameObject;
				loadingController.name = "LoadingPanel";
			break;
			// added for profile screen
			case CONTROLLER_TYPE.PROFILE_CONTROLLER:
			
				GameObject profileController = Instantiate(AssetBundles.LoadResource("controller_prefabs/ProfileScreenController", null, typeof(GameObject))) as GameObject;
				profileController.name = "ProfileScreenController";
			break;
            // Same pattern as the cases above: the loaded prefab is cloned and given its plain
            // name.
            case CONTROLLER_TYPE.INAPP_CONTROLLER:
                
                GameObject inAppController = Instantiate(AssetBundles.LoadResource("controller_prefabs/InAppUIController", null, typeof(GameObject))) as GameObject;
                inAppController.name = "InAppUIController";
                break;
            }
	}
}
