using System.Collections;
using UnityEngine;

/// <summary>
/// The menus' controller on "MainUIController": it opens the screens (its children), runs the tween
/// systems and the garage camera, shows the player's balance and hands the back key to the screen shown.
/// </summary>
public class MainController : MonoBehaviour
{
	/// <summary>
	/// The screen opened first.
	/// </summary>
	public string m_strStartScreen = "title_screen";

	// The robot being built or edited in the garage, the copy shown while parts are previewed, and
	// their stats, kept across screens and scene switches.
	public static eTier m_eSelectedTier = eTier.UW1;
	public static CustomRobot m_objCustomRobot = null;
	public static CustomRobotData m_objCustomRobotData = null;
	public static CustomRobotData m_objTempCustomRobotData = null;
	public static CustomRobotHPS m_objTempRobotHPS = new CustomRobotHPS();
	public static APS CurrentBYORHPS = new APS(0, 0, 0);
	public static bool bIsEditRobot = false;
	public static bool bIsFromSceneSwitch = false;

	/// <summary>
	/// Each BYOR slot's robot as the robot camera last saw it.
	/// </summary>
	public static Texture[] m_arrBYORSnapshots = new Texture[Globals.TOTAL_BYOR_SLOTS];
	private const int SNAPSHOT_SIZE = 256;

	// The garage's customization buttons and sections, in the order their setters take them.
	private static readonly string[] CUSTOMIZATION_BUTTONS = { "paint_btn", "decal_btn", "name_btn", "next_btn" };
	private static readonly string[] BYOR_SECTIONS = { "parts_section", "paint_section", "decal_section", "name_section" };

	public MoveSystem obj_MoveSystem = null;
	public FadeSystem obj_FadeSystem = null;
	public RotateSystem obj_RotateSystem = null;
	public ScaleSystem obj_ScaleSystem = null;
	public Menu3DCameraController m_objCamController = null;

	private Transform m_transCurrentScreen = null;

	public string CurrentScreenName
	{
		get { return (m_transCurrentScreen == null) ? string.Empty : m_transCurrentScreen.name; }
	}

	private void Awake()
	{
		obj_MoveSystem = gameObject.AddComponent<MoveSystem>();
		obj_FadeSystem = gameObject.AddComponent<FadeSystem>();
		obj_RotateSystem = gameObject.AddComponent<RotateSystem>();
		obj_ScaleSystem = gameObject.AddComponent<ScaleSystem>();
		m_objCamController = Utility.FindTransform(transform, "menu_3d_camera").GetComponent<Menu3DCameraController>();
		m_objCamController.enabled = false;
		Utility.FindTransform(transform, "popup_message_screen").gameObject.SetActive(false);
		Utility.FindTransform(transform, "next_btn").GetComponent<UIButton>().SetValueChangedDelegate(CallbackNextBtnClicked);
	}

	private void Start()
	{
		UpdateUserDataOnScreen();
		StartCoroutine("OpenStartScreen");
	}

	/// <summary>
	/// Waits one frame so that every screen has run its Start, hides them all, then opens the first.
	/// </summary>
	private IEnumerator OpenStartScreen()
	{
		yield return null;
		foreach (Transform child in transform)
		{
			if (child.GetComponent<IScreen>() != null)
				child.gameObject.SetActive(false);
		}
		ShowScreen(m_strStartScreen, true);
	}

	private void Update()
	{
		// The popup is modal: the back key reaches the shown screen only while no popup is up.
		if (Input.GetKeyDown(KeyCode.Escape) && m_transCurrentScreen != null && !PopupMessageScreen.m_bIsPopUpActive)
		{
			m_transCurrentScreen.gameObject.SendMessage("BackButtonPress");
			m_transCurrentScreen.gameObject.SendMessage("HandleBackKey");
		}
	}

	/// <summary>
	/// Hides the screen shown (when bHideCurrent) and shows the child screen of this name.
	/// </summary>
	public void ShowScreen(string strScreenName, bool bHideCurrent)
	{
		if (m_transCurrentScreen != null && bHideCurrent)
		{
			IScreen current = m_transCurrentScreen.GetComponent<IScreen>();
			if (current != null)
				current.HideScreen();
			else
				m_transCurrentScreen.gameObject.SetActive(false);
		}

		Debug.Log("Show Screen : " + strScreenName);
		m_transCurrentScreen = Utility.FindTransform(transform, strScreenName);
		IScreen screen = m_transCurrentScreen.GetComponent<IScreen>();
		if (screen != null)
			screen.ShowScreen(0, 0);
		else
			m_transCurrentScreen.gameObject.SetActive(true);
	}

	/// <summary>
	/// In the parts tutorial a ready robot moves on to the personalize step, which the shown screen
	/// then shows. The paint, decal and name sections are not in this project.
	/// </summary>
	private void CallbackNextBtnClicked(IUIObject obj)
	{
		if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE)
		{
			Globals.CurrTutorialState = eTutorialStates.PARTSEL_PERSONALIZE_ROBOT;
			m_transCurrentScreen.GetComponent<IScreen>().UpdateScreen();
		}
	}

	/// <summary>
	/// Fills each empty slot of the robot being built with an owned part of that slot not in use.
	/// </summary>
	public void CheckForAutoEquip()
	{
		if (m_objCustomRobotData == null)
			return;
		for (int i = 0; i < 6; i++)
		{
			if (!string.IsNullOrEmpty(m_objCustomRobotData.CustomRobotPartInfo[i]))
				continue;
			foreach (OwnedPartData part in OwnedParts.Instance.GetOwnedPartsList((eBodyPartType)i, m_eSelectedTier))
			{
				if (part.RemainingCount > 0)
				{
					OwnedParts.Instance.EquipPart(part.RobotName, part.PartType, m_eSelectedTier);
					m_objCustomRobotData.CustomRobotPartInfo[i] = part.RobotName;
					break;
				}
			}
		}
	}

	/// <summary>
	/// The next button is on once the robot being built has all six parts.
	/// </summary>
	public void CheckIfAllPartsEquiped()
	{
		bool bAllEquiped = m_objCustomRobotData != null;
		for (int i = 0; bAllEquiped && i < 6; i++)
			bAllEquiped = !string.IsNullOrEmpty(m_objCustomRobotData.CustomRobotPartInfo[i]);
		Utility.FindTransform(transform, "next_btn").GetComponent<UIButton>().controlIsEnabled = bAllEquiped;
	}

	/// <summary>
	/// A part unlocks once the tournament reaches the tier its condition names; an empty condition is no lock.
	/// </summary>
	public bool IsPartUnlocked(string strUnlockCondition)
	{
		return string.IsNullOrEmpty(strUnlockCondition) || Tournament.Instance.CurrentProgressedTier >= Globals.ConvertToInt(strUnlockCondition);
	}

	/// <summary>
	/// Saves the robot being built, its stats the sum of its parts, and the owned parts. Before a scene
	/// switch the shown robot's stats are kept to be restored on the way back.
	/// </summary>
	public void SaveBYORData(bool bSceneSwitch)
	{
		CustomRobotHPS objHPS = new CustomRobotHPS();
		for (int i = 0; i < 6; i++)
		{
			RobotPartsData part = RobotParts.Instance.GetPartInfo(m_objCustomRobotData.CustomRobotPartInfo[i], m_objCustomRobotData.CustomRobotTier, (eBodyPartType)i);
			if (part != null)
				objHPS.SetPartHPS((eBodyPartType)i, part.HPS);
		}
		m_objCustomRobotData.CustomRobotHPS = objHPS.GetTotalHPS();
		CustomRobotHandler.Instance.SaveCustomRobot(m_objCustomRobotData);
		OwnedParts.Instance.SaveAllTiersDataToPrefs();
		if (bSceneSwitch)
		{
			CurrentBYORHPS = m_objTempRobotHPS.GetTotalHPS();
			bIsFromSceneSwitch = true;
		}
	}

	/// <summary>
	/// Opens the store on the tab Globals.gInAppScreen names: a LoadController of the store's controller.
	/// </summary>
	public void OpenStore()
	{
		Debug.Log("Open Store : " + Globals.gInAppScreen);
		GameObject objLoader = new GameObject("LoadController");
		objLoader.SetActive(false);
		objLoader.AddComponent<LoadController>().controllerType = CONTROLLER_TYPE.INAPP_CONTROLLER;
		objLoader.SetActive(true);
	}

	/// <summary>
	/// Shows the popup child of the type's name.
	/// </summary>
	public void ShowCustomPopUp(ePopupType eType)
	{
		Utility.FindTransform(transform, eType.ToString().ToLower()).gameObject.SetActive(true);
	}

	public void SetRobotCustomizationButtons(bool bPaint, bool bDecal, bool bName, bool bNext)
	{
		bool[] arrShow = { bPaint, bDecal, bName, bNext };
		for (int i = 0; i < arrShow.Length; i++)
			Utility.FindTransform(transform, CUSTOMIZATION_BUTTONS[i]).gameObject.SetActive(arrShow[i]);
	}

	public void SetBYORSections(bool bParts, bool bPaint, bool bDecal, bool bName)
	{
		bool[] arrShow = { bParts, bPaint, bDecal, bName };
		for (int i = 0; i < arrShow.Length; i++)
			Utility.FindTransform(transform, BYOR_SECTIONS[i]).gameObject.SetActive(arrShow[i]);
	}

	/// <summary>
	/// The parts section slides in from below.
	/// </summary>
	public void DisplayPartsTutorialAnimation()
	{
		Transform partsSection = Utility.FindTransform(transform, BYOR_SECTIONS[0]);
		Utility.AnimateButtonY(this, partsSection, -4.5f, 0.3f, 0f, 0.3f);
	}

	/// <summary>
	/// The next button bobs to be tapped.
	/// </summary>
	public void DisplayNextBtnAnimation()
	{
		Transform nextBtn = Utility.FindTransform(transform, "next_btn");
		obj_MoveSystem.Remove(nextBtn, true);
		obj_MoveSystem.LoopY(nextBtn, 0.15f, 0.3f, 0f, null);
	}

	/// <summary>
	/// The robot's armor, power, speed and rank in the stats panel.
	/// </summary>
	public void ShowCurrentAPS(APS objAPS)
	{
		Transform panel = Utility.FindTransform(transform, "aps_panel");
		Utility.FindTransform(panel, "armor_text").GetComponent<SpriteText>().Text = objAPS.Armor.ToString();
		Utility.FindTransform(panel, "power_text").GetComponent<SpriteText>().Text = objAPS.Power.ToString();
		Utility.FindTransform(panel, "speed_text").GetComponent<SpriteText>().Text = objAPS.Speed.ToString();
		Utility.FindTransform(panel, "rank_text").GetComponent<SpriteText>().Text = "* " + objAPS.Rank;
	}

	/// <summary>
	/// The stats the robot would have with the previewed part, each with its change from the current.
	/// </summary>
	public void ShowProjectedAPS(APS objCurrent, APS objProjected)
	{
		Transform panel = Utility.FindTransform(transform, "aps_panel");
		Utility.FindTransform(panel, "projected_armor_text").GetComponent<SpriteText>().Text = Projected(objCurrent.Armor, objProjected.Armor);
		Utility.FindTransform(panel, "projected_power_text").GetComponent<SpriteText>().Text = Projected(objCurrent.Power, objProjected.Power);
		Utility.FindTransform(panel, "projected_speed_text").GetComponent<SpriteText>().Text = Projected(objCurrent.Speed, objProjected.Speed);
	}

	private static string Projected(int iCurrent, int iProjected)
	{
		int iChange = iProjected - iCurrent;
		return iProjected + (iChange == 0 ? string.Empty : (iChange > 0 ? " (+" : " (") + iChange + ")");
	}

	/// <summary>
	/// Keeps the slot's snapshot: a blank texture of the snapshot's size, as the renderer that would
	/// draw the robot into it is not rebuilt.
	/// </summary>
	public void TakeSnapShot(int iSlot)
	{
		Texture2D snapshot = new Texture2D(SNAPSHOT_SIZE, SNAPSHOT_SIZE);
		snapshot.name = "byor_snapshot_" + iSlot;
		m_arrBYORSnapshots[iSlot] = snapshot;
		Debug.Log("Snapshot taken of slot " + iSlot);
	}

	/// <summary>
	/// How much of the challenges the player has won, from 0 to 100.
	/// </summary>
	public float GetChCompletionPercentage()
	{
		return CustomPlayerPref.GetInt("Key_Challenges_Won") * 100f / ModesData.Instance.TotalChallenges;
	}

	/// <summary>
	/// Shows the player's cash and coins in the top bar.
	/// </summary>
	public void UpdateUserDataOnScreen()
	{
		Transform topBar = Utility.FindTransform(transform, "top_bar");
		Utility.FindTransform(topBar, "cash_text").GetComponent<SpriteText>().Text = "$ " + SecureData.UserData.Instance.Balance.Cash;
		Utility.FindTransform(topBar, "coins_text").GetComponent<SpriteText>().Text = "£ " + SecureData.UserData.Instance.Balance.Coins;
	}
}
