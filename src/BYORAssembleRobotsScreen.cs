/*
 * Builds a snapshot for each filled BYOR slot, then moves on to the owned-robots screen. When
 * shown, it walks every slot and rebuilds each stored custom robot in turn, poses it, moves it to
 * the ROBOT layer and asks the main controller to snapshot it for that slot. It then destroys the
 * robot before the next slot. The shared static MainController.m_objCustomRobot holds the robot
 * being shot.
 */
using UnityEngine;
using System.Collections;

public class BYORAssembleRobotsScreen : PopupMessageScreen, IScreen
{
	static int m_iIndex = 0;
	static int m_iSubIndex = 0;
	MainController m_objMainControllerHandle = null;
	void Start ()
	{
		base.Start();
		GetAllHandler();
		InitScreen();
	}
	
	
	void Update ()
	{
		
	}
	
	void LateUpdate()
	{
		
	}

	public void GetAllHandler()
	{
		// The controller is looked up once and cached; this needs an object named MainUIController
		// that has a MainController component.
		if(m_objMainControllerHandle == null)
		{
			m_objMainControllerHandle = GameObject.Find("MainUIController").GetComponent<MainController>();
		}
	}
	
	//This will be called only one time
	public void InitScreen()  
	{
	}
	
	public void ShowScreen(int index, int subIndex)
	{
		// Zero means keep the stored value, so a caller passing 0 reuses the index left from an
		// earlier call.
		if(index!=0) m_iIndex = index;
		if(subIndex!=0) m_iSubIndex = subIndex;
		
		gameObject.SetActive(true);
		UpdateScreen();

		//Start taking snapshots
		StartCoroutine("AssembleRobots");
	}

	/// <summary>
	/// Per robot: one frame to spawn, 0.15 s to settle the stance, snapshot, then 0.25 s so the
	/// shot renders before destruction; empty slots are skipped.
	/// </summary>
	IEnumerator AssembleRobots()
	{
		for(int iSlotNum=0;iSlotNum<Globals.TOTAL_BYOR_SLOTS;iSlotNum++)
		{
			if(CustomRobotHandler.Instance.IsBYORRobotExistInSlot(iSlotNum))
			{
				//Assembling Robot
				if(Debug.isDebugBuild){ Debug.Log("Assembling Robot "+iSlotNum+".......!"); }
				CustomRobotData data = CustomRobotHandler.Instance.GetCustomRobotInfo(iSlotNum);
				MainController.m_objCustomRobot = new CustomRobot(data, "byor_arena", true, false);
				yield return new WaitForEndOfFrame();
				MainController.m_objCustomRobot.PlayMenuStanceAnimation(eSnapshotPos.STANCE_1);
				yield return new WaitForSeconds(0.15f);	//wait to arrange robots before taking snapshot
				
				Transform robot = MainController.m_objCustomRobot.GetRobotTransform();
				Utility.ChangeLayer(robot, "ROBOT");
				m_objMainControllerHandle.TakeSnapShot(iSlotNum);
				
				yield return new WaitForSeconds(0.25f);	//wait to render robot before destroying
				MainController.m_objCustomRobot.DestroyRobot();
				// Cleared so the shared static does not keep pointing at the destroyed robot.
				MainController.m_objCustomRobot = null;
			}
		}
		
		//we are done here switching to next screen
		Invoke("ChangeScreen", 0.01f);
	}

	public void ChangeScreen()
	{
		Globals.IsFBSyncBYOR = false;
		HideScreen();
		m_objMainControllerHandle.ShowScreen("BYOROwnedRobotsScreen", true);
	}
	
	public void HideScreen()
	{
		gameObject.SetActive(false);
	}
	
	public void UpdateScreen()
	{
	}
	
	//mandatory functions
	public void ShowPanel(string strPanelName)
	{
	}
	public void HidePanel()
	{
	}
	public string GetBackScreenName()
	{
		return "NONE";
	}

	public int GetIndex()
	{
		return m_iIndex;
	}
	public int GetSubIndex()
	{
		return m_iSubIndex;
	}
}
