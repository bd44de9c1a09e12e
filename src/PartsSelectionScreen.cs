/*
 * Drives the parts screen for building a custom robot. A row of six part-type radio buttons
 * chooses a body part, and a scroll list shows that part's catalog for the selected tier. Tapping
 * an entry previews it on the 3D robot while the stat panel compares current and projected stats.
 * Buying with cash or coins, or equipping an owned copy, writes the part name into
 * MainController.m_objCustomRobotData.CustomRobotPartInfo at the part type's integer index, while
 * previews go into m_objTempCustomRobotData; UpdateScreen rebuilds the whole screen from that
 * shared static state, including a return with bIsFromSceneSwitch set. Each list entry's object
 * name carries "<type int>_<part name>", and the button callbacks recover the part by splitting
 * that name. A first-time tutorial, on while IsPartsFTUEOn holds, steps through states in
 * Globals.CurrTutorialState, enabling only the controls each step allows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class handle Parts Selection Screen
/// </summary>
public class PartsSelectionScreen : PopupMessageScreen, IScreen
{
	/// <summary>
	/// Selected part type as its integer value. It is static, so it outlives this instance, and
	/// UpdateScreen uses it to reopen the same tab and preview when
	/// MainController.bIsFromSceneSwitch is set.
	/// </summary>
	private static int m_iIndex = 0;
	private static int m_iSubIndex = 0;

	/// <summary>
	/// Holds one container per catalog part of the current type. Its LastClickedControl is how the
	/// buy, equip, cash, coin and close callbacks find which entry was tapped.
	/// </summary>
	private UIScrollList m_objPartsScroll;
	private UIButton m_objStoreCloseBtn;
	private UIButton m_objStoreBtn;

	// Transforms
	private Transform m_transHPSGrp = null;
	private Transform m_transPartBtnsGrp = null;
	private Transform m_transPartTypeSection = null;
	/// <summary>
	/// Slide-in purchase panel filled by UpdateStoreSection. It is hidden whenever the part type
	/// changes, a purchase succeeds or its close button is tapped.
	/// </summary>
	private Transform m_transPricingSection = null;

	// Radio Buttons
	private UIRadioBtn m_objHeadBtn;
	private UIRadioBtn m_objTorsoBtn;
	private UIRadioBtn m_objRightHandBtn;
	private UIRadioBtn m_objLeftHandBtn;
	private UIRadioBtn m_objRightLegBtn;
	private UIRadioBtn m_objLeftLegBtn;

	// Tutorial
	private Transform m_transTutScrollOverlay = null;
	private Transform m_transNarratorBg = null;
	private Transform m_transRightArrow = null;
	private SpriteText m_objTutText = null;
	private SpriteText m_objTutNarratorText = null;
	private SpriteText m_objContinueText = null;
	private UIButton m_objOverlayBg = null;

	/// <summary>
	/// Pointers pulsed by AnimateCTA during the select-head and select-torso tutorial steps.
	/// </summary>
	private UIButton m_objHeadPointer = null;
	private UIButton m_objTorsoPointer = null;

	/// <summary>
	/// Stat total of the committed parts. It takes the projected total whenever another part type
	/// tab is chosen.
	/// </summary>
	public APS CurrentHPS;
	/// <summary>
	/// Stat total including previewed parts, recomputed by UpdateHPS from m_objRobotHPS.
	/// </summary>
	private APS ProjectedHPS;
	/// <summary>
	/// Offset added to both totals before display. It is nonzero only when editing an existing
	/// robot; see SetPreviousHPSDetails.
	/// </summary>
	private APS DiffAPS;

	/// <summary>
	/// Per-part stat table rebuilt by SetPreviousHPSDetails and changed one slot at a time by
	/// UpdateHPS. Its total is the projection.
	/// </summary>
	public CustomRobotHPS m_objRobotHPS;
	private List<RobotPartsData> m_listStoreParts = null;
	private List<OwnedPartData> m_listOwnedParts = null;

	private MainController m_objMainControllerHandle = null;

	private eBodyPartType eSelPartType = eBodyPartType.HEAD;

	/// <summary>
	/// Cleared by CreatePartsScrollList. The next selection that CallbackPartSelected handles then
	/// sends no analytics event, and the flag is set back to true.
	/// </summary>
	private bool bFireRGAEvent = true;

	/// <summary>
	/// Cleared by CreatePartsScrollList so that the next selection CallbackPartSelected handles
	/// plays no flip sound. That callback clears it again after one silent pass.
	/// </summary>
	private bool bSkipSfx = false;

	public PartsSelectionScreen()
	{
	}

	// Use this for initialization
	private void Start()
	{
		// Base setup runs first, then GetAllHandler and InitScreen in that order, since delegates
		// can only be attached to controls once they are found.
		base.Start();

		// Get All Handler
		GetAllHandler();
		
		// Init Screen
		InitScreen();
	}

	public void GetAllHandler()
	{
		// The controller is found by scene object name only on the first call; later calls keep
		// the cached reference.
		if (m_objMainControllerHandle == null)
			m_objMainControllerHandle = GameObject.Find("MainUIController").GetComponent<MainController>();
		
		m_transHPSGrp = Utility.FindTransform(m_LM, "bg_aps");
		m_transPartTypeSection = m_RM.Find("part_type_section");
		m_transPartBtnsGrp = Utility.FindTransform(m_CB, "part_type_section");
		m_transPricingSection = m_RM.Find("pricing_section");
		// Lookup order matters here: the close button lives under the pricing section, so that
		// section must be found first.
		m_objStoreCloseBtn = Utility.FindTransform(m_transPricingSection, "close_btn").GetComponent<UIButton>();

		m_objPartsScroll = m_RM.Find("store_parts_scroll").GetComponent<UIScrollList>();
		m_objStoreBtn = m_RM.Find("store_btn").GetComponent<UIButton>();

		// GetBodyPartType later matches a tapped tab to its part type by comparing names with
		// these six objects.
		m_objHeadBtn = m_transPartBtnsGrp.Find("head_btn").GetComponent<UIRadioBtn>();
		m_objTorsoBtn = m_transPartBtnsGrp.Find("torso_btn").GetComponent<UIRadioBtn>();
		m_objRightHandBtn = m_transPartBtnsGrp.Find("right_hand_btn").GetComponent<UIRadioBtn>();
		m_objLeftHandBtn = m_transPartBtnsGrp.Find("left_hand_btn").GetComponent<UIRadioBtn>();
		m_objRightLegBtn = m_transPartBtnsGrp.Find("right_leg_btn").GetComponent<UIRadioBtn>();
		m_objLeftLegBtn = m_transPartBtnsGrp.Find("left_leg_btn").GetComponent<UIRadioBtn>();

		// Each pointer is a child of its tab button, so it moves with that tab.
		m_objHeadPointer = Utility.FindTransform(m_objHeadBtn.transform, "head_pointer").GetComponent<UIButton>();
		m_objTorsoPointer = Utility.FindTransform(m_objTorsoBtn.transform, "torso_pointer").GetComponent<UIButton>();

		// Tutorial
		m_objOverlayBg = Utility.FindTransform(m_CM, "overlay_bg").GetComponent<UIButton>();
		m_objTutText = Utility.FindTransform(m_CM, "tut_text").GetComponent<SpriteText>();

		// Cont text
		m_objContinueText = Utility.FindTransform(m_CM, "cont_text").GetComponent<SpriteText>();
		// Set once here; the continue text does not change with tutorial state.
		m_objContinueText.Text = GetValueText("tap_to_continue");

		m_transNarratorBg = Utility.FindTransform(m_CM, "narrator_bg");
		m_transTutScrollOverlay = Utility.FindTransform(m_RM, "tut_scroll_overlay");
		m_objTutNarratorText = Utility.FindTransform(m_transNarratorBg, "tut_narrator_text").GetComponent<SpriteText>();
		m_transRightArrow = Utility.FindTransform(m_RM, "tutorial_arrow");
	}

	public void InitScreen()
	{
		// Only fixed controls are wired here. Per-part radio, buy and equip buttons get their
		// delegates in UpdateContainerData each time an entry is filled, and the panel's cash and
		// coin buttons get theirs in UpdateStoreSection.
		m_objStoreCloseBtn.SetValueChangedDelegate(CallbackStoreCloseBtnClicked);

		// All six tabs share one handler, and that handler reacts only when a tab turns on.
		m_objHeadBtn.SetValueChangedDelegate(CallbackPartTypeSelected);
		m_objTorsoBtn.SetValueChangedDelegate(CallbackPartTypeSelected);
		m_objRightHandBtn.SetValueChangedDelegate(CallbackPartTypeSelected);
		m_objLeftHandBtn.SetValueChangedDelegate(CallbackPartTypeSelected);
		m_objRightLegBtn.SetValueChangedDelegate(CallbackPartTypeSelected);
		m_objLeftLegBtn.SetValueChangedDelegate(CallbackPartTypeSelected);

		m_objOverlayBg.SetValueChangedDelegate(CallbackOverlayBgClicked);
	}

	private void Update()
	{
		// Runs every frame. While a popup is shown, camera orbit and swipe are paused, and once no
		// popup is shown they resume. Checking IsSwipeControllerEnabled first makes each toggle
		// happen only on a change of state, not on every frame.
		if (PopupMessageScreen.m_bIsPopUpActive)
		{
			if (m_objMainControllerHandle.m_objCamController.IsSwipeControllerEnabled)
			{
				m_objMainControllerHandle.m_objCamController.StopCameraController();
				m_objMainControllerHandle.m_objCamController.StopSwipeController();
			}
		}
		else
		{
			if (!m_objMainControllerHandle.m_objCamController.IsSwipeControllerEnabled)
			{
				m_objMainControllerHandle.m_objCamController.StartSwipeController();
				m_objMainControllerHandle.m_objCamController.ContinueCameraController();
			}
		}
	}

	public void ShowScreen(int index, int subIndex)
	{
		// The auto-equip check runs before UpdateScreen reads the robot data.
		m_objMainControllerHandle.CheckForAutoEquip();

		// The head catalog is loaded up front; CreatePartsScrollList inside UpdateScreen replaces
		// it with the list for the type actually shown.
		m_listStoreParts = RobotParts.Instance.GetRobotPartsByTierValue(MainController.m_eSelectedTier, eBodyPartType.HEAD);
		this.transform.gameObject.SetActive(true);

		UpdateScreen();

        // A content placement is requested only when both the placement switch and the ads switch
        // are on.
        if (Globals.gPlayhavenEnable && Globals.EnableAds)
        {
            Debug.Log("-------> PlayHaven Placement : Part Selection Screen");
            CPlayHaven.Instance.ContentRequest("byor_build");
        }
	}

	public void HideScreen()
	{				
        // Looping fade and rotate animations are removed before deactivation; the AnimateCTA
        // pointer pulses use the fade system.
        m_objMainControllerHandle.obj_FadeSystem.RemoveLoops();
        m_objMainControllerHandle.obj_RotateSystem.RemoveLoops();

		this.transform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the screen from MainController's static robot state in stages. It makes sure a 3D
	/// robot exists, then that the saved and working robot data exist, then rebuilds stats and the
	/// part list, then applies tutorial state. Three conditions steer it: whether saved data exists
	/// (editing versus creating), bIsFromSceneSwitch (returning with a preview to restore) and
	/// IsPartsFTUEOn. CheckIfAllPartsEquiped is called again at the end, after the tutorial and
	/// robot colour steps.
	/// </summary>
	public void UpdateScreen()
	{
		// First stage: spawn the 3D robot only if none exists yet.
		if (MainController.m_objCustomRobot == null)
		{
			if (MainController.m_objCustomRobotData != null)	// editing
			{
				// A return from another scene rebuilds the robot from the working copy, which
				// carries the previews.
				if (MainController.bIsFromSceneSwitch)
				{
					if (MainController.m_objTempCustomRobotData != null)
						MainController.m_objCustomRobot = new CustomRobot(MainController.m_objTempCustomRobotData, "byor_arena", !MainController.bIsEditRobot, false);
					else	// corner case
					{
						// With no working copy to restore, a bare robot is spawned and an empty
						// working copy is made at the selected tier.
						MainController.m_objCustomRobot = new CustomRobot("byor_arena");
						MainController.m_objTempCustomRobotData = new CustomRobotData();
						MainController.m_objTempCustomRobotData.CustomRobotHPS = new APS(0, 0, 0);
						MainController.m_objTempCustomRobotData.CustomRobotSlot = 0;
						MainController.m_objTempCustomRobotData.CustomRobotTier = MainController.m_eSelectedTier;
						MainController.m_objTempCustomRobotData.CustomRobotDisplayName = "PlayerBot";
					}
				}
				else
				{
					MainController.m_objCustomRobot = new CustomRobot(MainController.m_objCustomRobotData, "byor_arena", !MainController.bIsEditRobot, false);
				}
			}
			else	// creating
			{	
				// In the tutorial no robot is made here; UpdateTutorialRobot, reached in the next
				// stage, makes it from slot 0's data.
				if (!IsPartsFTUEOn())
					MainController.m_objCustomRobot = new CustomRobot("byor_arena");
			}
		}

		// Second stage. When creating outside the tutorial, the saved data starts empty with zero
		// stats, slot 0 and the selected tier.
		if (MainController.m_objCustomRobotData == null)	// creating
		{
			// In the tutorial, UpdateTutorialRobot loads or builds slot 0's robot instead of an
			// empty one.
			if (!IsPartsFTUEOn())
			{
				MainController.m_objCustomRobotData = new CustomRobotData();
				MainController.m_objCustomRobotData.CustomRobotHPS = new APS(0, 0, 0);
				MainController.m_objCustomRobotData.CustomRobotSlot = 0;
				MainController.m_objCustomRobotData.CustomRobotTier = MainController.m_eSelectedTier;
				MainController.m_objCustomRobotData.CustomRobotDisplayName = "PlayerBot";
			}
			else
				UpdateTutorialRobot();

			// When creating, the working copy is always reset, tutorial or not.
			MainController.m_objTempCustomRobotData = new CustomRobotData();
			MainController.m_objTempCustomRobotData.CustomRobotHPS = new APS(0, 0, 0);
			MainController.m_objTempCustomRobotData.CustomRobotSlot = 0;
			MainController.m_objTempCustomRobotData.CustomRobotTier = MainController.m_eSelectedTier;
			MainController.m_objTempCustomRobotData.CustomRobotDisplayName = "PlayerBot";
		}
		else	// editing
		{
			// When editing outside a scene switch, the working copy is reloaded from storage for
			// the robot's slot, or made empty if that slot holds nothing. This happens only in
			// edit mode or when no working copy exists; otherwise the existing copy is kept.
			if (!MainController.bIsFromSceneSwitch)
			{
				if (MainController.bIsEditRobot || MainController.m_objTempCustomRobotData == null)
				{
					if (CustomRobotHandler.Instance.IsBYORRobotExistInSlot(MainController.m_objCustomRobotData.CustomRobotSlot))
					{
						MainController.m_objTempCustomRobotData = CustomRobotHandler.Instance.GetCustomRobotInfo(MainController.m_objCustomRobotData.CustomRobotSlot);
					}
					else
					{
						// Edit Tier & Customize LATER case
						MainController.m_objTempCustomRobotData = new CustomRobotData();
						MainController.m_objTempCustomRobotData.CustomRobotHPS = new APS(0, 0, 0);
						MainController.m_objTempCustomRobotData.CustomRobotSlot = 0;
						MainController.m_objTempCustomRobotData.CustomRobotTier = MainController.m_eSelectedTier;
						MainController.m_objTempCustomRobotData.CustomRobotDisplayName = "PlayerBot";
					}
				}
			}

			// The selected tier follows the robot being shown: the working copy's tier after a
			// scene switch, otherwise the saved robot's tier.
			if (MainController.bIsFromSceneSwitch)
				MainController.m_eSelectedTier = MainController.m_objTempCustomRobotData.CustomRobotTier;
			else
				MainController.m_eSelectedTier = MainController.m_objCustomRobotData.CustomRobotTier;
		}

		// Enable Camera Controller
		if (!m_objMainControllerHandle.m_objCamController.enabled && MainController.m_objCustomRobot != null)
		{
			m_objMainControllerHandle.m_objCamController.enabled = true;
			m_objMainControllerHandle.m_objCamController.InitCameraController(MainController.m_objCustomRobot.GetRobotTransform().position + Vector3.up * 1.25f, -1.5f, -2f, 1.5f, 1.5f, 0f);
		}

		// Set HPS Details
		CurrentHPS = new APS();
		ProjectedHPS = new APS();

		SetPreviousHPSDetails();

		// After a scene switch, the last tab (static m_iIndex) is rebuilt and turned on, and the
		// previewed part's stats are reapplied to the projection.
		if (MainController.bIsFromSceneSwitch)
		{
			eBodyPartType ePartType = (eBodyPartType)(m_iIndex);
			eSelPartType = ePartType;
			CreatePartsScrollList(MainController.m_objCustomRobotData.CustomRobotTier, ePartType);
			switch (ePartType)
			{
			case eBodyPartType.HEAD:
				m_objHeadBtn.Value = true;
				break;
			case eBodyPartType.L_HANDS:
				m_objLeftHandBtn.Value = true;
				break;
			case eBodyPartType.L_LEGS:
				m_objLeftLegBtn.Value = true;
				break;
			case eBodyPartType.R_HANDS:
				m_objRightHandBtn.Value = true;
				break;
			case eBodyPartType.R_LEGS:
				m_objRightLegBtn.Value = true;
				break;
			case eBodyPartType.TORSO:
				m_objTorsoBtn.Value = true;
				break;
			}

			// Update HPS
			string strRobotName = MainController.m_objTempCustomRobotData.CustomRobotPartInfo[m_iIndex];
			if (!string.IsNullOrEmpty(strRobotName))
				UpdateHPS(strRobotName, ePartType);
		}
		else
		{
			// Otherwise the head list is shown. Outside the tutorial the head tab is turned on; in
			// the tutorial ShowTutorial sets the tabs.
			CreatePartsScrollList(MainController.m_objCustomRobotData.CustomRobotTier, eBodyPartType.HEAD);
			if (!IsPartsFTUEOn())
			{
				m_objHeadBtn.Value = true;
				eSelPartType = eBodyPartType.HEAD;
			}
		}

		m_objMainControllerHandle.CheckIfAllPartsEquiped();
		// The purchase panel always starts closed after a rebuild.
		m_transPricingSection.gameObject.SetActive(false);
		UpdateTickOnPartBtn();
		ShowCurrentHPS();
		ShowProjectedHPS();

		// ShowTutorial runs after the tabs are set, so the tab values it sets override the ones
		// chosen above.
		ShowTutorial();

		// The flag is consumed here, so later list rebuilds and callbacks treat the screen as a
		// normal visit.
		if (MainController.bIsFromSceneSwitch)
			MainController.bIsFromSceneSwitch = false;
		if (MainController.bIsEditRobot)
			MainController.m_objCustomRobot.ChangeRobotColor();

		m_objMainControllerHandle.CheckIfAllPartsEquiped();
	}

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

	/// <summary>
	/// Discards the current list and builds one container per catalog part for the given tier and
	/// type. Each clone is named "Container_&lt;i&gt;" and its part view "&lt;type int&gt;_&lt;part
	/// name&gt;"; for example type value 1 and a part named pinhead give "1_pinhead". The callbacks
	/// and UpdatePartsScrollList rely on both names. For each entry it fills the data, marks the
	/// previewed or equipped part and applies the lock state, then scrolls to the marked entry, or
	/// to entry 0 if none matched. Does nothing if the scroll list was not found.
	/// </summary>
	private void CreatePartsScrollList(eTier eSelTier, eBodyPartType ePartType)
	{
		if (m_objPartsScroll != null)
		{
			// Both flags are set before any entry is marked, so the next selection
			// CallbackPartSelected handles plays no sound and sends no analytics.
			bSkipSfx = true;
			bFireRGAEvent = false;
			// Clear List First
			m_objPartsScroll.ClearList(true);

			// Generate list from Tier
			m_listStoreParts = RobotParts.Instance.GetRobotPartsByTierValue(eSelTier, ePartType);
			int iSize = m_listStoreParts.Count;
			int iFocusedIndex = 0;

			for (int i = 0; i < iSize; i++)
			{		
				// Each entry is a fresh clone of the container prefab loaded by resource path.
				GameObject objClone = (GameObject)Instantiate(AssetBundles.LoadResource("byor/menuprefabs/byor_part_container", null, typeof(GameObject)));
				objClone.name = "Container_" + i;
				
				RobotPartsData partData = m_listStoreParts[i];
				GameObject objRView = Utility.FindTransform(objClone.transform, "part_data").gameObject;
				objRView.name = (int)ePartType + "_" + partData.RobotName;
				UpdateContainerData(objRView, partData);

				// Set Radio Value
				if (MainController.bIsFromSceneSwitch)
				{
					string strName = MainController.m_objTempCustomRobotData.CustomRobotPartInfo[m_iIndex];
					if (!string.IsNullOrEmpty(strName) && partData.RobotName == strName)
					{
						objRView.GetComponent<UIRadioBtn>().Value = true;
						iFocusedIndex = i;
					}

					string strOldName = MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType];
					if (!string.IsNullOrEmpty(strOldName))
					{
						if (partData.RobotName == strOldName)
						{
							objRView.GetComponent<UIRadioBtn>().SetColor(Globals.equipedContColor);
							
							// Update Buy & Equip Btn
							Transform objBuyBtn = Utility.FindTransform(objClone.transform, "buy_btn");
							SpriteText textBuyBtn = objBuyBtn.FindChild("buy_btn_txt").GetComponent<SpriteText>();
							textBuyBtn.Text = GetValueText("buy_text");
							Utility.HideTransform(objBuyBtn, -50f);
							
							objBuyBtn = Utility.FindTransform(objClone.transform, "equip_btn");
							Utility.HideTransform(objBuyBtn, -50f);
						}
					}
				}
				else
				{
					// On a normal visit the saved part is both selected and tinted, and the list
					// focuses on it.
					string strName = MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType];
					if (!string.IsNullOrEmpty(strName))
					{
						if (partData.RobotName == strName)
						{
							objRView.GetComponent<UIRadioBtn>().Value = true;
							objRView.GetComponent<UIRadioBtn>().SetColor(Globals.equipedContColor);

							// Update Buy & Equip Btn
							Transform objBuyBtn = Utility.FindTransform(objClone.transform, "buy_btn");
							SpriteText textBuyBtn = objBuyBtn.FindChild("buy_btn_txt").GetComponent<SpriteText>();
							textBuyBtn.Text = GetValueText("buy_text");
							Utility.HideTransform(objBuyBtn, -50f);

							objBuyBtn = Utility.FindTransform(objClone.transform, "equip_btn");
							Utility.HideTransform(objBuyBtn, -50f);

							iFocusedIndex = i;
						}
					}
				}

				// An entry is usable if its unlock condition is met or the player already owns a
				// copy. Otherwise its radio is disabled and the lock label replaces the price area
				// and the count.
				bool bIsUnlocked = m_objMainControllerHandle.IsPartUnlocked(partData.UnlockCondition);
				if (!bIsUnlocked)
					bIsUnlocked = OwnedParts.Instance.IsAllreadyOwned(partData.RobotName, partData.PartType, partData.Tier);
				objRView.GetComponent<UIRadioBtn>().controlIsEnabled = bIsUnlocked;
				if (!bIsUnlocked)
				{
					// Set lock image
					Transform objLockImage = Utility.FindTransform(objRView.transform, "lock_image");
					objLockImage.GetComponent<UIButton>().Text = GetValueText("locked_text");
					Utility.UnhideTransform(objLockImage);
					
					// Hide Buy & Equip Btn
					objLockImage = Utility.FindTransform(objRView.transform, "pricing_area");
					Utility.HideTransform(objLockImage, -50f);
					
					// Hide Count
					objLockImage = Utility.FindTransform(objRView.transform, "count_bg");
					Utility.HideTransform(objLockImage, -50f);
				}

                // Load Sprite Object
                ChangSpriteTextObject(objClone);

				m_objPartsScroll.AddItem(objClone);
			}

			// During the tutorial the third entry (index 2) is made unselectable. Its radio sits
			// on the parent of part_name_text, and GetItem(2) expects the list to hold at least
			// three entries.
			if (IsPartsFTUEOn())
			{
				IUIListObject item = m_objPartsScroll.GetItem(2);	// block last automatic option
				Transform container = Utility.FindTransform(item.transform, "part_name_text");
				container.parent.GetComponent<UIRadioBtn>().controlIsEnabled = false;
			}

			// A scroll time of 0 jumps straight to the focused entry.
			m_objPartsScroll.ScrollToItem(iFocusedIndex, 0.0f);
		}
	}

	/// <summary>
	/// Refreshes the existing containers in place, without rebuilding, after an equip, a purchase
	/// or an unequip. It reloads the catalog and walks it by position, finding each container by
	/// "Container_&lt;i&gt;" and its part view by "&lt;type&gt;_&lt;name&gt;". That lines up only
	/// while the list on screen was built by CreatePartsScrollList for the same tier and type in
	/// the same order. Unlike the build, it also resets entries that are no longer saved to a white
	/// tint.
	/// </summary>
	private void UpdatePartsScrollList(eTier eSelTier, eBodyPartType ePartType)
	{
		if (m_objPartsScroll != null)
		{
			// The loop bound is the number of containers on screen, not the catalog size.
			int iSize = m_objPartsScroll.Count;

			// Generate list from Tier
			m_listStoreParts = RobotParts.Instance.GetRobotPartsByTierValue(eSelTier, ePartType);

			for (int i = 0; i < iSize; i++)
			{		
				RobotPartsData partData = m_listStoreParts[i];
				Transform container = Utility.FindTransform(m_objPartsScroll.transform, "Container_" + i);
				GameObject objRView = Utility.FindTransform(container, (int)ePartType + "_" + partData.RobotName).gameObject;
				UpdateContainerData(objRView, partData);

				// Set Radio Value
				if (MainController.bIsFromSceneSwitch)
				{
					string strName = MainController.m_objTempCustomRobotData.CustomRobotPartInfo[m_iIndex];
					if (!string.IsNullOrEmpty(strName) && partData.RobotName == strName)
						objRView.GetComponent<UIRadioBtn>().Value = true;
				}
				else
				{
					string strName = MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType];
					if (!string.IsNullOrEmpty(strName) && partData.RobotName == strName)
					{
						objRView.GetComponent<UIRadioBtn>().Value = true;
						objRView.GetComponent<UIRadioBtn>().SetColor(Globals.equipedContColor);

						// Update Buy & Equip Btn
						Transform objBuyBtn = Utility.FindTransform(container.transform, "buy_btn");
						SpriteText textBuyBtn = objBuyBtn.FindChild("buy_btn_txt").GetComponent<SpriteText>();
						textBuyBtn.Text = GetValueText("buy_text");
						Utility.HideTransform(objBuyBtn, -50f);

						objBuyBtn = Utility.FindTransform(container.transform, "equip_btn");
						Utility.HideTransform(objBuyBtn, -50f);
					}
					else
						objRView.GetComponent<UIRadioBtn>().SetColor(Color.white);
				}

				// The same lock rule as CreatePartsScrollList: an unlock condition met, or a copy
				// already owned.
				bool bIsUnlocked = m_objMainControllerHandle.IsPartUnlocked(partData.UnlockCondition);
				if (!bIsUnlocked)
					bIsUnlocked = OwnedParts.Instance.IsAllreadyOwned(partData.RobotName, partData.PartType, partData.Tier);
				objRView.GetComponent<UIRadioBtn>().controlIsEnabled = bIsUnlocked;
				if (!bIsUnlocked)
				{
					// Set lock image
					Transform objLockImage = Utility.FindTransform(objRView.transform, "lock_image");
					objLockImage.GetComponent<UIButton>().Text = GetValueText("locked_text");
					Utility.UnhideTransform(objLockImage);
					
					// Hide Buy & Equip Btn
					objLockImage = Utility.FindTransform(objRView.transform, "pricing_area");
					Utility.HideTransform(objLockImage, -50f);
					
					// Hide Count
					objLockImage = Utility.FindTransform(objRView.transform, "count_bg");
					Utility.HideTransform(objLockImage, -50f);
				}
			}

			if (IsPartsFTUEOn())
			{
				IUIListObject item = m_objPartsScroll.GetItem(2);	// block last automatic option
				Transform container = Utility.FindTransform(item.transform, "part_name_text");
				container.parent.GetComponent<UIRadioBtn>().controlIsEnabled = false;
			}
		}
	}

	/// <summary>
	/// Fills one part view from catalog data and wires its buttons. It runs when the list is built
	/// or refreshed and when the purchase panel closes. It sets the thumbnail, stats, tier, name,
	/// rank and prices, then shows either the owned count with the equip button or the buy button,
	/// then picks the sale tag.
	/// </summary>
	private void UpdateContainerData(GameObject obj, RobotPartsData data)
	{
		// Set Data
		UIRadioBtn objRadioBtn = obj.GetComponent<UIRadioBtn>();
		// Grouping uses the radioGroup number instead of the parent, and each view sits in its own
		// clone. All part views therefore share group FEATURE.
		objRadioBtn.SetValueChangedDelegate(CallbackPartSelected);
		objRadioBtn.useParentForGrouping = false;
		objRadioBtn.radioGroup = (int)eRBGroup.FEATURE;

		Transform container = obj.transform.Find("part_img");
		// The thumbnail path is byor/thumbnails/<name>_<part type>, all lower case. A part named
		// Axelrod whose PartType prints as R_HANDS gives byor/thumbnails/axelrod_r_hands. A
		// missing texture leaves the current one in place.
		string textureName = "byor/thumbnails/" + data.RobotName.ToLower() + "_" + data.PartType.ToString().ToLower();
		Texture img = AssetBundles.LoadResource(textureName, null, typeof(Texture)) as Texture;
		if (img != null)
			container.renderer.material.SetTexture("_MainTex", img);
		
		SpriteText spriteText = Utility.FindTransform(obj.transform, "health_icon_text").GetComponent<SpriteText>();
		// Armor goes to the health label and Speed to the special label.
		spriteText.Text = data.HPS.Armor.ToString();
		spriteText = Utility.FindTransform(obj.transform, "power_icon_text").GetComponent<SpriteText>();
		spriteText.Text = data.HPS.Power.ToString();
		spriteText = Utility.FindTransform(obj.transform, "special_icon_text").GetComponent<SpriteText>();
		spriteText.Text = data.HPS.Speed.ToString();
		
		spriteText = Utility.FindTransform(obj.transform, "tier_text").GetComponent<SpriteText>();
		// The tier label comes from the text key "<tier int>_shortname_text".
		spriteText.Text = GetValueText((int)data.Tier + "_shortname_text");

		spriteText = Utility.FindTransform(obj.transform, "part_name_text").GetComponent<SpriteText>();
		spriteText.Text = data.RobotName.ToUpper();
		spriteText = Utility.FindTransform(obj.transform, "part_rank").GetComponent<SpriteText>();
		spriteText.Text = "* " + data.HPS.Rank.ToString();

		// Update Part Cash section
		container = Utility.FindTransform(obj.transform, "pricing_area");
		// In the tutorial the cash label is hidden entirely instead of being emptied.
		if (IsPartsFTUEOn())	// block Cash in FTUE
			Utility.HideTransform(Utility.FindTransform(obj.transform, "cash_txt"), -50f);
		else
		{
			spriteText = Utility.FindTransform(obj.transform, "cash_txt").GetComponent<SpriteText>();
			// A price of zero or below shows an empty label; for example CashPrice 0 gives "" and
			// 250 gives "$ 250".
			spriteText.Text = (data.CashPrice > 0) ? "$ " + data.CashPrice.ToString() : string.Empty;
		}

		spriteText = Utility.FindTransform(obj.transform, "coins_txt").GetComponent<SpriteText>();
		spriteText.Text = (data.CoinPrice > 0) ? "£ " + data.CoinPrice.ToString() : string.Empty;

		// Part Count
		OwnedPartData ownedPart = OwnedParts.Instance.GetOwnedPart(data.RobotName, data.PartType, data.Tier);
		// Owning at least one unused copy shows that count and swaps the buy button for the equip
		// button. Otherwise the count is hidden and only the buy button shows.
		if (ownedPart != null && ownedPart.RemainingCount > 0)
		{
			// Update Count
			container = Utility.FindTransform(obj.transform, "count_bg");
			Utility.UnhideTransform(container);
			container.GetComponent<UIButton>().Text = ownedPart.RemainingCount.ToString();

			// Update Buy & Equip Btn
			container = Utility.FindTransform(obj.transform, "buy_btn");
			SpriteText textBuyBtn = container.FindChild("buy_btn_txt").GetComponent<SpriteText>();
			textBuyBtn.Text = GetValueText("buy_text");
			Utility.HideTransform(container, -50f);
			
			container = Utility.FindTransform(obj.transform, "equip_btn");
			Utility.UnhideTransform(container);
		}
		else
		{
			Transform objCount = Utility.FindTransform(obj.transform, "count_bg");
			Utility.HideTransform(objCount, -50f);

			// Update Buy & Equip Btn
			container = Utility.FindTransform(obj.transform, "buy_btn");
			SpriteText textBuyBtn = container.FindChild("buy_btn_txt").GetComponent<SpriteText>();
			textBuyBtn.Text = GetValueText("buy_text");
			Utility.UnhideTransform(container);

			container = Utility.FindTransform(obj.transform, "equip_btn");
			Utility.HideTransform(container, -50f);
		}

		// Update Sale Tag
		UIButton objSaleBg = Utility.FindTransform(obj.transform, "sale_tag_bg").GetComponent<UIButton>();
		UIStateToggleBtn objSaleTag = Utility.FindTransform(obj.transform, "sale_tag").GetComponent<UIStateToggleBtn>();
		// Tag precedence is equipped, then owned, then discount (a Discount of "-1" means none),
		// then hot, then new, then no tag on a clear background.
		if (!string.IsNullOrEmpty(MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)data.PartType]) && data.RobotName == MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)data.PartType])
		{
			objSaleBg.SetColor(Globals.tagEquipedColor);
			objSaleTag.SetToggleState((int)eSaleStates.EQUIPED);
		}
		else
		{
			if (ownedPart != null && ownedPart.RemainingCount > 0)
			{
				objSaleBg.SetColor(Globals.tagEquipedColor);
				objSaleTag.SetToggleState((int)eSaleStates.OWNED);
			}
			else
			{
				if (data.Discount != "-1")	// Discount String
				{
					objSaleBg.SetColor(Globals.tagDiscColor);
					objSaleTag.SetToggleState((int)eSaleStates.DISCOUNT);
				}
				else if (data.IsHotSelling)
				{
					objSaleBg.SetColor(Globals.tagHotSellColor);
					objSaleTag.SetToggleState((int)eSaleStates.HOT_SELLING);
				}
				else if (data.IsNewSelling)
				{
					objSaleBg.SetColor(Globals.tagNewSellColor);
					objSaleTag.SetToggleState((int)eSaleStates.NEW_SELLING);
				}
				else
				{
					objSaleBg.SetColor(Color.clear);
					objSaleTag.SetToggleState((int)eSaleStates.NONE);
				}
			}
		}

		// Sale Btns
		Transform objBuyBtn = Utility.FindTransform(obj.transform, "buy_btn");
		objBuyBtn.GetComponent<UIButton>().SetValueChangedDelegate(CallbackBuyBtnClicked);
		Transform objEquipBtn = Utility.FindTransform(obj.transform, "equip_btn");
		objEquipBtn.GetComponent<UIButton>().SetValueChangedDelegate(CallbackEquipBtnClicked);
	}

	/// <summary>
	/// Opens the purchase panel for the entry whose buy button was clicked. The clicked control's
	/// grandparent is the part view. Its name "&lt;type int&gt;_&lt;part name&gt;" gives the part
	/// type, since Enum.Parse accepts the numeric text, and the catalog name. Only the first two
	/// underscore-separated pieces are read, so part names must contain no underscore.
	/// </summary>
	private void CallbackBuyBtnClicked(IUIObject obj)
	{
		// Play SFX
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);

		IUIObject objPart = m_objPartsScroll.LastClickedControl;
		if (objPart != null)
		{
			// The tapped buy button stays hidden while the panel is open;
			// CallbackStoreCloseBtnClicked brings it back by refilling the entry.
			Utility.HideTransform(objPart.transform, -50f);
			string[] strSplt = objPart.transform.parent.parent.name.Split('_');
			eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
			string strRobotName = strSplt[1];
			RobotPartsData partData = RobotParts.Instance.GetPartInfo(strRobotName, MainController.m_eSelectedTier, ePartType);
			
			m_transPricingSection.gameObject.SetActive(true);
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Menu_Transition);
			Utility.AnimateButtonX(m_objMainControllerHandle, m_transPricingSection, 9.0f, 0.2f);
			UpdateStoreSection(partData);
		}
	}

	/// <summary>
	/// Fills the purchase panel from catalog data. The cash button shows only for a positive cash
	/// price outside the tutorial, and the coin button only for a positive coin price. "OR" shows
	/// only when both prices are at least 1 and the tutorial is off; for example cash 0 and coins
	/// 200 shows the coin button alone with no OR.
	/// </summary>
	private void UpdateStoreSection(RobotPartsData partData)
	{
		// Update Part Img
		Transform container = Utility.FindTransform(m_transPricingSection, "part_img");
		string textureName = "byor/thumbnails/" + partData.RobotName.ToLower() + "_" + partData.PartType.ToString().ToLower();
		Texture img = AssetBundles.LoadResource(textureName, null, typeof(Texture)) as Texture;
		if (img != null)
			container.renderer.material.SetTexture("_MainTex", img);

		// Update Buy Cash
		UIButton btnCash = Utility.FindTransform(m_transPricingSection, "cash_btn").GetComponent<UIButton>();
		UIButton btnCoins = Utility.FindTransform(m_transPricingSection, "coins_btn").GetComponent<UIButton>();

		if (partData.CashPrice > 0 && !IsPartsFTUEOn())	// block Cash in FTUE
		{
			btnCash.gameObject.SetActive(true);
			btnCash.Text = "$ " + partData.CashPrice.ToString();
			btnCash.SetValueChangedDelegate(CallbackCashBtnClicked);
		}
		else
			btnCash.gameObject.SetActive(false);

		if (partData.CoinPrice > 0)
		{
			btnCoins.gameObject.SetActive(true);
			btnCoins.Text = "£ " + partData.CoinPrice.ToString();
			btnCoins.SetValueChangedDelegate(CallbackCoinsBtnClicked);
		}
		else
			btnCoins.gameObject.SetActive(false);

		SpriteText objOr = Utility.FindTransform(m_transPricingSection, "or_txt").GetComponent<SpriteText>();
		if (partData.CashPrice < 1 || partData.CoinPrice < 1 || IsPartsFTUEOn())	// block Cash in FTUE
			objOr.Text = string.Empty;
		else
			objOr.Text = "OR";

		SpriteText spriteText = Utility.FindTransform(m_transPricingSection, "part_name_txt").GetComponent<SpriteText>();
		// The title is the upper-case part name followed by the part type's enum name.
		spriteText.Text = partData.RobotName.ToUpper() + " " + partData.PartType.ToString();
		spriteText = Utility.FindTransform(m_transPricingSection, "region_txt").GetComponent<SpriteText>();
		spriteText.Text = GetValueText((int)partData.Tier + "_shortname_text");
		spriteText = Utility.FindTransform(m_transPricingSection, "part_rank").GetComponent<SpriteText>();
		spriteText.Text = "* " + partData.HPS.Rank.ToString();

		spriteText = Utility.FindTransform(m_transPricingSection, "health_icon_text").GetComponent<SpriteText>();
		spriteText.Text = partData.HPS.Armor.ToString();
		spriteText = Utility.FindTransform(m_transPricingSection, "power_icon_text").GetComponent<SpriteText>();
		spriteText.Text = partData.HPS.Power.ToString();
		spriteText = Utility.FindTransform(m_transPricingSection, "special_icon_text").GetComponent<SpriteText>();
		spriteText.Text = partData.HPS.Speed.ToString();

		UIStateToggleBtn objSaleTag = Utility.FindTransform(m_transPricingSection, "sale_tag").GetComponent<UIStateToggleBtn>();
		objSaleTag.gameObject.SetActive(true);
		// Unlike the list tag, the panel shows only discount (with its text), hot or new, and
		// hides the tag otherwise.
		if (partData.Discount != "-1")	// Discount String
		{
			objSaleTag.SetToggleState((int)eSaleStates.DISCOUNT);
			objSaleTag.Text = partData.Discount;
		}
		else if (partData.IsHotSelling)
		{
			objSaleTag.SetToggleState((int)eSaleStates.HOT_SELLING);
			objSaleTag.Text = "HOT SELLING";
		}
		else if (partData.IsNewSelling)
		{
			objSaleTag.SetToggleState((int)eSaleStates.NEW_SELLING);
			objSaleTag.Text = "NEW SELLING";
		}
		else
			objSaleTag.gameObject.SetActive(false);
	}

	/// <summary>
	/// Turns each of the six tabs' selected_state child on when the saved data holds a part name
	/// for that type, and off when that entry is null or empty. Only saved data counts, so a part
	/// that is merely previewed leaves its tab unticked.
	/// </summary>
	private void UpdateTickOnPartBtn()
	{
		// Six body part types, indexed as in CustomRobotPartInfo.
		int iSize = 6;
		string strTickValue = string.Empty;
		for (int i = 0; i < iSize; i++)
		{
			strTickValue = string.Empty;
			switch ((eBodyPartType)i)
			{
			case eBodyPartType.HEAD:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objHeadBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			case eBodyPartType.TORSO:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objTorsoBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			case eBodyPartType.R_HANDS:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objRightHandBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			case eBodyPartType.L_HANDS:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objLeftHandBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			case eBodyPartType.R_LEGS:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objRightLegBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			case eBodyPartType.L_LEGS:
				strTickValue = MainController.m_objCustomRobotData.CustomRobotPartInfo[i];
				Utility.FindTransform(m_objLeftLegBtn.transform, "selected_state").GetComponent<UIRadioBtn>().Value = !string.IsNullOrEmpty(strTickValue);
				break;
			}
		}
	}

	/// <summary>
	/// Equips an owned copy of the entry whose equip button was clicked, found through the same
	/// name split as the buy callback. The new part is marked equipped before any previously saved
	/// part of that type is unequipped. The saved data then takes the new name, and the list and
	/// ticks are refreshed; the working copy is not touched here.
	/// </summary>
	private void CallbackEquipBtnClicked(IUIObject obj)
	{
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		IUIObject objPart = m_objPartsScroll.LastClickedControl;

		if (objPart != null)
		{
			string[] strSplt = objPart.transform.parent.parent.name.Split('_');
			eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
			RobotPartsData partData = RobotParts.Instance.GetPartInfo(strSplt[1], MainController.m_eSelectedTier, ePartType);

			string strOldRobotPartName = MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType];
			if (!string.IsNullOrEmpty(strOldRobotPartName))
			{
				OwnedParts.Instance.EquipPart(strSplt[1], ePartType, MainController.m_eSelectedTier);
				OwnedParts.Instance.UnequipPart(strOldRobotPartName, ePartType, MainController.m_eSelectedTier);
			}
			else
				OwnedParts.Instance.EquipPart(strSplt[1], ePartType, MainController.m_eSelectedTier);

			// Play Positive SFX
			SoundMangerHandle.PlaySound(SoundEffect.BYOR_owned_part_selection);

			MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];
			UpdatePartsScrollList(MainController.m_eSelectedTier, ePartType);
			UpdateTickOnPartBtn();

			m_objMainControllerHandle.CheckIfAllPartsEquiped();

			// RGA Event
			if (Globals.gRGAEnable)
				RalletecMobileAnalyticsManager.getInstance().SendEvent("Custom_Build", "Part_Equipped;R" + (SecureData.UserData.Instance.SelectedRobot.MyTier + 1).ToString() + ";" + "Custom_" + MainController.m_objCustomRobotData.CustomRobotSlot + ";" + MainController.m_objCustomRobotData.CustomRobotHPS.Rank + ";" + ePartType.ToString() + ";" + partData.RobotName.ToLower(), string.Empty, string.Empty, string.Empty);
		}
	}

	/// <summary>
	/// Closes the purchase panel and refills the last clicked entry, which brings back its buy
	/// button while the part is still not owned. It expects LastClickedControl to be the buy button
	/// that opened the panel.
	/// </summary>
	private void CallbackStoreCloseBtnClicked(IUIObject obj)
	{
		// Play SFX
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		m_transPricingSection.gameObject.SetActive(false);

		IUIObject objLastPart = m_objPartsScroll.LastClickedControl;
		string[] strSplt = objLastPart.transform.parent.parent.name.Split('_');
		eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
		RobotPartsData partData = RobotParts.Instance.GetPartInfo(strSplt[1], MainController.m_eSelectedTier, ePartType);
		UpdateContainerData(objLastPart.transform.parent.parent.gameObject, partData);
	}

	/// <summary>
	/// Handles a part-type tab turning on; turning off is ignored. The projection so far becomes
	/// the current total, the tab's type is stored in static m_iIndex, and the list is rebuilt for
	/// that type. In the tutorial, tapping the head or torso tab at the matching step advances to
	/// that part's apply step.
	/// </summary>
	private void CallbackPartTypeSelected(IUIObject obj)
	{
		// Play SFX
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);

		if (obj != null)
		{
			UIRadioBtn radioBtn = (UIRadioBtn)obj;
			if (radioBtn.Value)
			{
				// Committing the projection here keeps stats previewed on the previous tab in the
				// current total.
				CurrentHPS = ProjectedHPS;

				eSelPartType = GetBodyPartType(radioBtn.name);
				m_iIndex = (int)eSelPartType;
				ShowCurrentHPS();
				ShowProjectedHPS();

				// Create Scroll List
				CreatePartsScrollList(MainController.m_eSelectedTier, eSelPartType);

				// An open purchase panel belongs to the previous type, so it is closed.
				if (m_transPricingSection.gameObject.active)
					m_transPricingSection.gameObject.SetActive(false);	// Close Cash Purchase Screen
				
				m_objStoreBtn.Text = GetDisplayName(eSelPartType);

				m_objMainControllerHandle.CheckIfAllPartsEquiped();

				if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_SELECT_HEAD)
				{
					Globals.CurrTutorialState = eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap_Select_Head", string.Empty, string.Empty, string.Empty);
				}
				else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_SELECT_TORSO)
				{
					Globals.CurrTutorialState = eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap_Select_Torso", string.Empty, string.Empty, string.Empty);
				}
			}
		}
	}

	/// <summary>
	/// Returns the localized label for a part type; a value outside the six cases gives an empty
	/// string.
	/// </summary>
	private string GetDisplayName(eBodyPartType eSelPartType)
	{
		string strName = string.Empty;
		switch (eSelPartType)
		{
		case eBodyPartType.HEAD:
			strName = GetValueText("head_btn_text");
			break;
		case eBodyPartType.TORSO:
			strName = GetValueText("torso_btn_text");
			break;
		case eBodyPartType.L_HANDS:
			strName = GetValueText("left_hand_text");
			break;
		case eBodyPartType.R_HANDS:
			strName = GetValueText("right_hand_text");
			break;
		case eBodyPartType.L_LEGS:
			strName = GetValueText("left_leg_text");
			break;
		case eBodyPartType.R_LEGS:
			strName = GetValueText("right_leg_text");
			break;
		}
		return strName;
	}

	/// <summary>
	/// Maps a tab's name to its part type by comparing it with the six stored buttons; an unmatched
	/// name falls back to HEAD.
	/// </summary>
	private eBodyPartType GetBodyPartType(string name)
	{
		eBodyPartType eType = eBodyPartType.HEAD;
		if (name == m_objHeadBtn.name)
			eType = eBodyPartType.HEAD;
		else if (name == m_objTorsoBtn.name)
			eType = eBodyPartType.TORSO;
		else if (name == m_objRightHandBtn.name)
			eType = eBodyPartType.R_HANDS;
		else if (name == m_objLeftHandBtn.name)
			eType = eBodyPartType.L_HANDS;
		else if (name == m_objRightLegBtn.name)
			eType = eBodyPartType.R_LEGS;
		else if (name == m_objLeftLegBtn.name)
			eType = eBodyPartType.L_LEGS;
		return eType;
	}

	/// <summary>
	/// Handles a list entry's radio changing. After a scene switch it only shows the selection
	/// highlight. Otherwise, turning on plays the flip sound unless bSkipSfx asks for one silent
	/// pass. It also previews the part on the 3D robot, updates the projected stats and records the
	/// preview in the working copy. Turning off hides the highlight.
	/// </summary>
	private void CallbackPartSelected(IUIObject obj)
	{
		if (MainController.bIsFromSceneSwitch)
		{
			UIRadioBtn radioBtn = (UIRadioBtn)obj;
			if (radioBtn.Value)
			{
				Transform objSelectedArea = Utility.FindTransform(obj.transform, "selection_area");
				Utility.UnhideTransform(objSelectedArea);
				Utility.AnimateButtonX(m_objMainControllerHandle, objSelectedArea, 2.43f, 0.1f, 0.5f);
			}
		}
		else
		{
			UIRadioBtn radioBtn = (UIRadioBtn)obj;
			if (radioBtn.Value)
			{
				if (!bSkipSfx)
					SoundMangerHandle.PlaySound(SoundEffect.Card_Flip_sfx);
				else
					bSkipSfx = false;

				if (MainController.m_objCustomRobot != null)
				{
					// The radio's own name is "<type int>_<part name>", so no walk up the parents
					// is needed here.
					string[] strSplt = obj.name.Split('_');
					eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
					string strRobotName = strSplt[1];
					UpdateHPS(strRobotName, ePartType);

					// Previewing a part other than the saved one unequips the saved part, clears
					// it from the saved data and refreshes the list. Reselecting the saved part
					// changes nothing here.
					if (!string.IsNullOrEmpty(MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType]) && MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] != strSplt[1])
					{
						OwnedParts.Instance.UnequipPart(MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType], ePartType, MainController.m_eSelectedTier);
						MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] = string.Empty;
						UpdatePartsScrollList(MainController.m_eSelectedTier, ePartType);
					}				

					// The working copy records the preview, which UpdateScreen restores after a
					// scene switch.
					MainController.m_objTempCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];

					UpdateTickOnPartBtn();
					MainController.m_objCustomRobot.ChangeRobotPart(ePartType, strRobotName);
					m_objMainControllerHandle.CheckIfAllPartsEquiped();

					// Hide Tut Narrator Text
					if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD || Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO)
					{
						m_transNarratorBg.gameObject.SetActive(false);
						m_transRightArrow.gameObject.SetActive(false);
					}

					// RGA Event
					if (Globals.gRGAEnable && bFireRGAEvent)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("Parts_Explore", ePartType.ToString() + ";" + strRobotName, string.Empty, string.Empty, string.Empty);
					else
						bFireRGAEvent = true;
				}

				// The highlight slides in on X whenever the entry turns on, even when no robot
				// exists.
				Transform objSelectedArea = Utility.FindTransform(obj.transform, "selection_area");
				Utility.UnhideTransform(objSelectedArea);
				Utility.AnimateButtonX(m_objMainControllerHandle, objSelectedArea, 2.43f, 0.1f, 0.5f);
			}
			else
			{
				Transform objSelectedArea = Utility.FindTransform(obj.transform, "selection_area");
				Utility.HideTransform(objSelectedArea, -50f);
			}
		}
	}

	/// <summary>
	/// True only when every saved part entry is non-empty; it returns false at the first empty one.
	/// </summary>
	private bool AllPartsEquiped()
	{
		string[] astrParts = MainController.m_objCustomRobotData.CustomRobotPartInfo;
		for (int i = 0; i < astrParts.Length; i++)
		{
			if (string.IsNullOrEmpty(astrParts[i]))
				return false;
		}
		return true;
	}

	/// <summary>
	/// Buys one copy of the last clicked part with cash. With enough cash the price is taken and
	/// the copy is added to owned parts. It is also equipped unless it is already the saved part of
	/// that type. Both saved and working data then take its name, the panel closes, and the list
	/// and ticks refresh. Too little cash opens a yes/no popup handled by GetMoreCash.
	/// </summary>
	private void CallbackCashBtnClicked(IUIObject obj)
	{
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		IUIObject objPart = m_objPartsScroll.LastClickedControl;
		if (objPart != null)
		{
			string[] strSplt = objPart.transform.parent.parent.name.Split('_');
			eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
			string partName = strSplt[1];
			RobotPartsData partData = RobotParts.Instance.GetPartInfo(partName, MainController.m_eSelectedTier, ePartType);
			
			// The balance is compared as an int. For example, 150 cash against a price of 150 buys
			// the part, while 149 opens the popup.
			if ((int)SecureData.UserData.Instance.Balance.Cash >= partData.CashPrice)
			{
				// Play Positive SFX
				SoundMangerHandle.PlaySound(SoundEffect.BYOR_owned_part_selection);
				
				SecureData.UserData.Instance.Balance.SubtractCash(partData.CashPrice);
				m_objMainControllerHandle.UpdateUserDataOnScreen();
				
				// An empty slot or a different saved part takes the first branch. The same saved
				// part only gains a count, because it is already equipped.
				if (MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] == string.Empty || MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] != strSplt[1])
				{
					OwnedParts.Instance.AddPartInOwnedList(partName, ePartType, MainController.m_eSelectedTier, 1);
					OwnedParts.Instance.EquipPart(partName, ePartType, MainController.m_eSelectedTier);
				}
				else if (MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] == strSplt[1])
					OwnedParts.Instance.AddPartInOwnedList(partName, ePartType, MainController.m_eSelectedTier, 1);
				
				MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];
				MainController.m_objTempCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];
				m_objMainControllerHandle.CheckIfAllPartsEquiped();
				m_transPricingSection.gameObject.SetActive(false);
				UpdatePartsScrollList(MainController.m_eSelectedTier, ePartType);
				UpdateTickOnPartBtn();

				// The head apply step advances to torso select, and the torso apply step advances
				// to completion. Each step saves the robot first.
				if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD)
				{
					SaveTutorialRobot();

					Globals.CurrTutorialState = eTutorialStates.PARTSEL_SELECT_TORSO;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "First_Buy_Head;" + ePartType.ToString() + ";" + partData.RobotName + ";;;;;;;;Sink", "3", partData.CashPrice.ToString(), SecureData.UserData.Instance.Balance.Cash.ToString());
				}
				else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO)
				{
					SaveTutorialRobot();

					Globals.CurrTutorialState = eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "First_Buy_Torso;" + ePartType.ToString() + ";" + partData.RobotName + ";;;;;;;;Sink", "3", partData.CashPrice.ToString(), SecureData.UserData.Instance.Balance.Cash.ToString());
				}
				else
				{
					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("Custom_Build", "Part_Buy;R" + (SecureData.UserData.Instance.SelectedRobot.MyTier + 1).ToString() + ";" + "Custom_" + MainController.m_objCustomRobotData.CustomRobotSlot + ";" + MainController.m_objCustomRobotData.CustomRobotHPS.Rank + ";" + ePartType.ToString() + ";" + partData.RobotName.ToLower() + ";;;;;Sink", "3", partData.CashPrice.ToString(), SecureData.UserData.Instance.Balance.Cash.ToString());
				}
			}	
			else
				ShowPopUpMessage(NotifyPopUp.NOTIFY_YES_NO, string.Empty, GetValueText("insufficientcash_text"), null, GetMoreCash);
		}
	}
	
	/// <summary>
	/// Coin version of CallbackCashBtnClicked, with the same steps, ownership rules and tutorial
	/// advances. A shortage opens a popup handled by GetMoreCoins.
	/// </summary>
	private void CallbackCoinsBtnClicked(IUIObject obj)
	{
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		IUIObject objPart = m_objPartsScroll.LastClickedControl;
		if (objPart != null)
		{
			string[] strSplt = objPart.transform.parent.parent.name.Split('_');
			eBodyPartType ePartType = (eBodyPartType)Enum.Parse(typeof(eBodyPartType), strSplt[0]);
			string partName = strSplt[1];
			RobotPartsData partData = RobotParts.Instance.GetPartInfo(partName, MainController.m_eSelectedTier, ePartType);
			
			// For example, a balance of 200 against a price of 250 fails the check, and no coins
			// are taken.
			if ((int)SecureData.UserData.Instance.Balance.Coins >= partData.CoinPrice)
			{
				// Play Positive SFX
				SoundMangerHandle.PlaySound(SoundEffect.BYOR_owned_part_selection);
				
				SecureData.UserData.Instance.Balance.SubtractCoins(partData.CoinPrice);
				m_objMainControllerHandle.UpdateUserDataOnScreen();
				
				if (MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] == string.Empty || MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] != strSplt[1])
				{
					OwnedParts.Instance.AddPartInOwnedList(partName, ePartType, MainController.m_eSelectedTier, 1);
					OwnedParts.Instance.EquipPart(partName, ePartType, MainController.m_eSelectedTier);
				}
				else if (MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] == strSplt[1])
					OwnedParts.Instance.AddPartInOwnedList(partName, ePartType, MainController.m_eSelectedTier, 1);
				
				MainController.m_objCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];
				MainController.m_objTempCustomRobotData.CustomRobotPartInfo[(int)ePartType] = strSplt[1];
				m_objMainControllerHandle.CheckIfAllPartsEquiped();
				m_transPricingSection.gameObject.SetActive(false);
				UpdatePartsScrollList(MainController.m_eSelectedTier, ePartType);
				UpdateTickOnPartBtn();

				if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD)
				{
					SaveTutorialRobot();

					Globals.CurrTutorialState = eTutorialStates.PARTSEL_SELECT_TORSO;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "First_Buy_Head;" + ePartType.ToString() + ";" + partData.RobotName + ";;;;;;;;Sink", "1", partData.CoinPrice.ToString(), SecureData.UserData.Instance.Balance.Coins.ToString());
				}
				else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO)
				{
					SaveTutorialRobot();

					Globals.CurrTutorialState = eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE;	// advance
					ShowTutorial();

					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "First_Buy_Torso;" + ePartType.ToString() + ";" + partData.RobotName + ";;;;;;;;Sink", "1", partData.CoinPrice.ToString(), SecureData.UserData.Instance.Balance.Coins.ToString());
				}
				else
				{
					// RGA Event
					if (Globals.gRGAEnable)
						RalletecMobileAnalyticsManager.getInstance().SendEvent("Custom_Build", "Part_Buy;R" + (SecureData.UserData.Instance.SelectedRobot.MyTier + 1).ToString() + ";" + "Custom_" + MainController.m_objCustomRobotData.CustomRobotSlot + ";" + MainController.m_objCustomRobotData.CustomRobotHPS.Rank + ";" + ePartType.ToString() + ";" + partData.RobotName.ToLower() + ";;;;;Sink", "1", partData.CoinPrice.ToString(), SecureData.UserData.Instance.Balance.Coins.ToString());
				}
			}	
			else
				ShowPopUpMessage(NotifyPopUp.NOTIFY_YES_NO, string.Empty, GetValueText("insufficientcoins_text"), null, GetMoreCoins);
		}
	}

	private void CallBackPurchaseSuccess(IUIObject obj)
	{	
		// Play SFX
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		
		// Close PopUp Screen
		ClosePopUpMessage();
	}

	/// <summary>
	/// Answers the insufficient-cash popup by button name. Yes saves the robot data, sets the
	/// in-app screen to the cash selector and opens the store. No closes the popup and calls the
	/// insufficient_fund_pop_up_1 placement. Any other name does nothing.
	/// </summary>
	private void GetMoreCash(IUIObject obj)
	{
		switch(obj.name)
		{
		case "yes_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Positive);
			ClosePopUpMessage();
			m_objMainControllerHandle.SaveBYORData(true);
			Globals.gInAppScreen = eInAppScreen.cash_selector;
			m_objMainControllerHandle.OpenStore();
			break;
		case "no_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Negative);
			ClosePopUpMessage();
            Globals.CallPlacement("insufficient_fund_pop_up_1");
			break;
		}
	}

	/// <summary>
	/// Same as GetMoreCash, but the store opens on the coin selector.
	/// </summary>
	private void GetMoreCoins(IUIObject obj)
	{
		switch(obj.name)
		{
		case "yes_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Positive);
			ClosePopUpMessage();
			m_objMainControllerHandle.SaveBYORData(true);
			Globals.gInAppScreen = eInAppScreen.coin_selector;
			m_objMainControllerHandle.OpenStore();
			break;
		case "no_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Negative);
			ClosePopUpMessage();
            Globals.CallPlacement("insufficient_fund_pop_up_1");
			break;
		}
	}

	/// <summary>
	/// Rebuilds the per-part stat table and sets CurrentHPS, ProjectedHPS and DiffAPS before any
	/// preview. After a scene switch, the table and total come from MainController's stored preview
	/// stats. Otherwise each saved part's catalog stats are looked up, stored both here and in
	/// MainController.m_objTempRobotHPS for the next scene switch, and summed. Slots with no
	/// catalog match keep what the new table holds.
	/// </summary>
	private void SetPreviousHPSDetails()
	{
		m_objRobotHPS = new CustomRobotHPS();
		if (MainController.bIsFromSceneSwitch)
		{
			for (int i = 0; i < 6; i++)
			{
				APS objAPS = MainController.m_objTempRobotHPS.GetPartHPS((eBodyPartType)i);
				m_objRobotHPS.SetPartHPS((eBodyPartType)i, objAPS);
			}
			CurrentHPS = MainController.CurrentBYORHPS;
		}
		else
		{
			for (int i = 0; i < 6; i++)
			{
				RobotPartsData data = RobotParts.Instance.GetPartInfo(MainController.m_objCustomRobotData.CustomRobotPartInfo[i], MainController.m_eSelectedTier, (eBodyPartType)i);
				if (data != null)
				{
					m_objRobotHPS.SetPartHPS((eBodyPartType)i, data.HPS);
					MainController.m_objTempRobotHPS.SetPartHPS((eBodyPartType)i, data.HPS);
				}
			}
			CurrentHPS = m_objRobotHPS.GetTotalHPS();
		}
		// No preview has happened yet, so the projection equals the current total.
		ProjectedHPS = CurrentHPS;

		// When editing, DiffAPS holds the saved robot's stats minus the part total. ShowCurrentHPS
		// and ShowProjectedHPS add it back, so an unchanged robot displays its saved stats. When
		// creating it is zero.
		if (MainController.bIsEditRobot)
		{
			PlayerRobotInfo objPlayerRobotInfo = new PlayerRobotInfo(MainController.m_objCustomRobotData.CustomRobotName);
			DiffAPS = objPlayerRobotInfo.MyAPS - CurrentHPS;
		}
		else
			DiffAPS = new APS(0, 0, 0);
	}

	/// <summary>
	/// Puts one part's catalog stats into its slot of the table and makes the table's total the
	/// projection. CurrentHPS stays as it is until the tab changes, and the panel then shows both
	/// totals.
	/// </summary>
	private void UpdateHPS(string robotName, eBodyPartType ePartType)
	{
		RobotPartsData data = RobotParts.Instance.GetPartInfo(robotName, MainController.m_eSelectedTier, ePartType);
		m_objRobotHPS.SetPartHPS(ePartType, data.HPS);
		ProjectedHPS = m_objRobotHPS.GetTotalHPS();
		ShowCurrentHPS();
		ShowProjectedHPS();
	}

	private void ShowCurrentHPS()
	{
		m_objMainControllerHandle.ShowCurrentAPS(CurrentHPS + DiffAPS);
	}

	private void ShowProjectedHPS()
	{
		// Current and projected totals are passed together so the panel can compare them, each
		// shifted by DiffAPS.
		m_objMainControllerHandle.ShowProjectedAPS(CurrentHPS + DiffAPS, ProjectedHPS + DiffAPS);
	}

	/// <summary>
	/// True as soon as any saved part entry is non-empty; false when all six are empty.
	/// </summary>
	private bool IsUserHasEquipedAnyPart()
	{
		bool bIsHave = false;
		for (int i = 0; i < 6; i++)
		{
			if (!string.IsNullOrEmpty(MainController.m_objCustomRobotData.CustomRobotPartInfo[i]))
			{
				bIsHave = true;
				break;
			}
		}
		return bIsHave;
	}

	/// <summary>
	/// When any part is saved on the robot, the back button asks whether to save, answered in
	/// HandleSavePopup. When none is, the robot is destroyed, edit mode is cleared and the title
	/// screen is shown without saving.
	/// </summary>
	public void BackButtonPress()
	{
		// if equiped any part then it should save, otherwise home
		if (IsUserHasEquipedAnyPart())
		{
			ShowPopUpMessage(NotifyPopUp.NOTIFY_YES_NO, string.Empty, GetValueText("unsaved_data_popup"), HandleSavePopup);
		}
		else	// BACK to HOME
		{
			MainController.bIsEditRobot = false;
			MainController.m_objCustomRobot.DestroyRobot();
			MainController.m_objCustomRobot = null;
			MainController.m_objCustomRobotData = null;
			m_objMainControllerHandle.ShowScreen("title_screen", true);
		}
	}

	/// <summary>
	/// On yes: save, hide this screen, destroy the robot, clear both static robot references, turn
	/// off the camera controller, leave edit mode and open tier selection. On no, the popup just
	/// closes.
	/// </summary>
	private void NavigateToCreateRobotScreen(IUIObject obj)
	{
		switch(obj.name)
		{
		case "yes_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Positive);
			ClosePopUpMessage();
			m_objMainControllerHandle.SaveBYORData(false);

			HideScreen();
			MainController.m_objCustomRobot.DestroyRobot();
			MainController.m_objCustomRobot = null;
			MainController.m_objCustomRobotData = null;
			m_objMainControllerHandle.m_objCamController.enabled = false;
			MainController.bIsEditRobot = false;
			m_objMainControllerHandle.ShowScreen("RobotTierSelectionScreen", true);
			break;
		case "no_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Negative);
			ClosePopUpMessage();
			break;
		}
	}

	/// <summary>
	/// Same as NavigateToCreateRobotScreen, except that the screen is hidden before saving and it
	/// ends on the edit-robot selection popup.
	/// </summary>
	private void NavigateToEditSlotScreen(IUIObject obj)
	{
		switch(obj.name)
		{
		case "yes_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Positive);
			ClosePopUpMessage();

			HideScreen();
			m_objMainControllerHandle.SaveBYORData(false);

			MainController.m_objCustomRobot.DestroyRobot();
			MainController.m_objCustomRobot = null;
			MainController.m_objCustomRobotData = null;
			m_objMainControllerHandle.m_objCamController.enabled = false;
			MainController.bIsEditRobot = false;
			m_objMainControllerHandle.ShowCustomPopUp(ePopupType.EDIT_ROBOT_SELECTION_POPUP);
			break;
		case "no_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Negative);
			ClosePopUpMessage();
			break;
		}
	}

	/// <summary>
	/// On yes, the data is saved and the robot destroyed before the popup closes. Swipe and camera
	/// control are restarted if paused, and then the title screen is shown.
	/// </summary>
	private void HandleSavePopup(IUIObject obj)
	{
		switch(obj.name)
		{
		case "yes_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Positive);

			m_objMainControllerHandle.SaveBYORData(false);
			MainController.m_objCustomRobot.DestroyRobot();
			MainController.m_objCustomRobot = null;
			MainController.m_objCustomRobotData = null;
			ClosePopUpMessage();

			if (!m_objMainControllerHandle.m_objCamController.IsSwipeControllerEnabled)
			{
				m_objMainControllerHandle.m_objCamController.StartSwipeController();
				m_objMainControllerHandle.m_objCamController.ContinueCameraController();
			}

			m_objMainControllerHandle.ShowScreen("title_screen", true);
			break;
		case "no_button":
			// Play SFX
			SoundMangerHandle.PlaySound(SoundEffect.Button_Tap_Negative);
			ClosePopUpMessage();
			break;
		}
	}

	private void CallbackRecordVOBtnClicked(IUIObject obj)
	{
		// Play SFX
		SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		// The camera controller is turned off before the voice-recording popup is shown.
		m_objMainControllerHandle.m_objCamController.enabled = false;
		m_objMainControllerHandle.ShowCustomPopUp(ePopupType.RECORD_ROBOT_VO_POPUP);
	}
	
	/// <summary>
	/// True for every tutorial state from PARTSEL_INTRODUCTION through PARTSEL_PERSONALIZE_ROBOT
	/// inclusive, by the enum's order; the second test adds the upper end that the range leaves
	/// out. Lists, prices and robot setup all branch on it.
	/// </summary>
	public bool IsPartsFTUEOn()
	{
		if ((Globals.CurrTutorialState >= eTutorialStates.PARTSEL_INTRODUCTION && Globals.CurrTutorialState < eTutorialStates.PARTSEL_PERSONALIZE_ROBOT) || Globals.CurrTutorialState == eTutorialStates.PARTSEL_PERSONALIZE_ROBOT)
			return true;
		else
			return false;
	}

	/// <summary>
	/// Hides every tutorial overlay, then, while the parts tutorial is on, shows the pieces for the
	/// current state and sets which tabs are enabled and which one is on. Each step enables only
	/// the tab the player should tap next. The two animation coroutines are started by name, and
	/// each ends itself once the state leaves the steps it animates. Outside the tutorial this
	/// method only hides the overlays.
	/// </summary>
	private void ShowTutorial()
	{
		m_objOverlayBg.gameObject.SetActive(false);
		m_transNarratorBg.gameObject.SetActive(false);
		m_transTutScrollOverlay.gameObject.SetActive(false);
		m_transRightArrow.gameObject.SetActive(false);
		m_objHeadPointer.gameObject.SetActive(false);
		m_objTorsoPointer.gameObject.SetActive(false);

		if (Debug.isDebugBuild)
		{
			Debug.Log("Current Tutorial State : " + Globals.CurrTutorialState);
		}

		if (IsPartsFTUEOn())
		{
			switch (Globals.CurrTutorialState)
			{
			// The intro hides the parts list and tabs, and shows the tap-to-continue overlay after
			// 0.75 s through DisplayTutorialImg.
			case eTutorialStates.PARTSEL_INTRODUCTION:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, false);
					m_objMainControllerHandle.SetBYORSections(false, false, false, false);
				
					m_RM.gameObject.SetActive(false);
					m_transPartBtnsGrp.gameObject.SetActive(false);

                    Invoke("DisplayTutorialImg", 0.75f);
				}
				break;
			// The tabs slide in on Y and the overlay follows after 0.3 s.
			case eTutorialStates.PARTSEL_GET_STARTED:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
                    m_objMainControllerHandle.DisplayPartsTutorialAnimation();
                    m_transPartBtnsGrp.gameObject.SetActive(true);
                    Utility.AnimateButtonY(m_objMainControllerHandle, m_transPartBtnsGrp, -4.5f, 0.3f, 0.0f, 0.3f);
                    // Play SFX
                    SoundMangerHandle.PlaySound(SoundEffect.Menu_Transition);

                    Invoke("DisplayTutorialImg", 0.3f);
					
					m_RM.gameObject.SetActive(false);
					m_objHeadBtn.Value = false;

					// Give Coins
					if (!Globals.bIsBuildFTUECashGiven)
					{
						// Globals.bIsBuildFTUECashGiven guards the grant, so showing this step
						// again does not add BUILD_FTUE_COINS a second time.
						SecureData.UserData.Instance.Balance.AddCoins(Globals.BUILD_FTUE_COINS);
						Globals.bIsBuildFTUECashGiven = true;
						m_objMainControllerHandle.UpdateUserDataOnScreen();	// Update On Screen too
					}
				}
				break;
			// Only the head tab is usable, no tab is on, and the head pointer pulses through
			// AnimateCTA.
			case eTutorialStates.PARTSEL_SELECT_HEAD:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
					
					m_RM.gameObject.SetActive(false);
					m_transPartBtnsGrp.gameObject.SetActive(true);
					m_objHeadBtn.Value = false;
					m_objHeadBtn.controlIsEnabled = true;
					m_objTorsoBtn.controlIsEnabled = false;
					m_objRightHandBtn.controlIsEnabled = false;
					m_objLeftHandBtn.controlIsEnabled = false;
					m_objRightLegBtn.controlIsEnabled = false;
					m_objLeftLegBtn.controlIsEnabled = false;
					
					m_objHeadPointer.gameObject.SetActive(true);
				}
				break;
			// The parts list slides in with the head tab on. The arrow is placed at a fixed local
			// position and bobbed by AnimateTutArrow.
			case eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
					m_transPartBtnsGrp.gameObject.SetActive(true);
					
					m_RM.gameObject.SetActive(true);
                    Utility.AnimateButtonXWithoutOpacity(m_objMainControllerHandle, m_RM, 15f, 0.3f, 1f);
					
					m_objHeadBtn.controlIsEnabled = true;
					m_objTorsoBtn.controlIsEnabled = false;
					m_objRightHandBtn.controlIsEnabled = false;
					m_objLeftHandBtn.controlIsEnabled = false;
					m_objRightLegBtn.controlIsEnabled = false;
					m_objLeftLegBtn.controlIsEnabled = false;
					m_objHeadBtn.Value = true;
					
					m_transNarratorBg.gameObject.SetActive(true);
					m_objTutNarratorText.Text = GetValueText(eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD.ToString().ToLower() + "_text");

					m_transRightArrow.localPosition = new Vector3(-9.5f, -0.5f, -1.0f);
					m_transRightArrow.gameObject.SetActive(true);
				}
				break;
			// Head and torso tabs are usable, the list is covered by the scroll overlay, and the
			// torso pointer pulses.
			case eTutorialStates.PARTSEL_SELECT_TORSO:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
					
					m_RM.gameObject.SetActive(true);
					m_transPartBtnsGrp.gameObject.SetActive(true);
					m_objHeadBtn.controlIsEnabled = true;
					m_objTorsoBtn.controlIsEnabled = true;
					m_objRightHandBtn.controlIsEnabled = false;
					m_objLeftHandBtn.controlIsEnabled = false;
					m_objRightLegBtn.controlIsEnabled = false;
					m_objLeftLegBtn.controlIsEnabled = false;
					m_objHeadBtn.Value = true;
					
					m_transTutScrollOverlay.gameObject.SetActive(true);
					
					m_transNarratorBg.gameObject.SetActive(true);
					m_objTutNarratorText.Text = GetValueText(eTutorialStates.PARTSEL_SELECT_TORSO.ToString().ToLower() + "_text");

					m_objTorsoPointer.gameObject.SetActive(true);
				}
				break;
			// Only the torso tab is usable and on; the list slides in and the arrow comes back.
			case eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
					m_transPartBtnsGrp.gameObject.SetActive(true);

                    m_RM.gameObject.SetActive(true);
                    Utility.AnimateButtonXWithoutOpacity(m_objMainControllerHandle, m_RM, 15f, 0.3f, 1f);
					
					m_objHeadBtn.controlIsEnabled = false;
					m_objTorsoBtn.controlIsEnabled = true;
					m_objRightHandBtn.controlIsEnabled = false;
					m_objLeftHandBtn.controlIsEnabled = false;
					m_objRightLegBtn.controlIsEnabled = false;
					m_objLeftLegBtn.controlIsEnabled = false;
					m_objHeadBtn.Value = false;
					m_objTorsoBtn.Value = true;

					m_transRightArrow.localPosition = new Vector3(-9.5f, -0.5f, -1.0f);
					m_transRightArrow.gameObject.SetActive(true);
				}
				break;
			// Completion keeps the torso tab on, covers the list and animates the next button.
			case eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE:
				{
					m_objMainControllerHandle.SetRobotCustomizationButtons(false, false, false, true);
					m_objMainControllerHandle.SetBYORSections(true, false, false, false);
					m_transPartBtnsGrp.gameObject.SetActive(true);
					
					m_RM.gameObject.SetActive(true);
					m_objHeadBtn.controlIsEnabled = false;
					m_objTorsoBtn.controlIsEnabled = true;
					m_objRightHandBtn.controlIsEnabled = false;
					m_objLeftHandBtn.controlIsEnabled = false;
					m_objRightLegBtn.controlIsEnabled = false;
					m_objLeftLegBtn.controlIsEnabled = false;
					m_objHeadBtn.Value = false;
					m_objTorsoBtn.Value = true;
					
					m_transTutScrollOverlay.gameObject.SetActive(true);
					
					m_transNarratorBg.gameObject.SetActive(true);
					m_objTutNarratorText.Text = GetValueText(eTutorialStates.PARTSEL_CUSTOMIZATION_COMPLETE.ToString().ToLower() + "_text");
					m_objMainControllerHandle.CheckIfAllPartsEquiped();

                    m_objMainControllerHandle.DisplayNextBtnAnimation();
				}
				break;
			// The last step shows more sections and, after 0.5 s, the overlay. Tapping the overlay
			// leaves the tutorial through CallbackOverlayBgClicked.
			case eTutorialStates.PARTSEL_PERSONALIZE_ROBOT:
				{
					m_objMainControllerHandle.SetBYORSections(true, true, true, false);
					Invoke("DisplayTutorialImg", 0.5f);
				}
				break;
			}

			// Started by string name so that StopCoroutine with the same name can end them.
			StartCoroutine("AnimateCTA");
			StartCoroutine("AnimateTutArrow");
		}
	}

    /// <summary>
    /// Called through Invoke after a delay. It shows the tap-to-continue overlay and, for the
    /// intro, get-started and personalize steps, sets the text keyed "&lt;state
    /// lower-case&gt;_text". In other states the overlay shows with its text unchanged.
    /// </summary>
    private void DisplayTutorialImg()
    {
        m_objOverlayBg.gameObject.SetActive(true);
        if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_INTRODUCTION)
        {
            m_objTutText.Text = GetValueText(eTutorialStates.PARTSEL_INTRODUCTION.ToString().ToLower() + "_text");
        }
        else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_GET_STARTED)
        {
            m_objTutText.Text = GetValueText(eTutorialStates.PARTSEL_GET_STARTED.ToString().ToLower() + "_text");
        }
        else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_PERSONALIZE_ROBOT)
        {
            m_objTutText.Text = GetValueText(eTutorialStates.PARTSEL_PERSONALIZE_ROBOT.ToString().ToLower() + "_text");
        }
    }

	/// <summary>
	/// Sums the catalog stats of every non-empty saved part at the selected tier. Empty entries add
	/// nothing, so a robot with no saved parts totals a fresh APS.
	/// </summary>
	private APS GetTutorialRobotHPS()
	{
		APS TotalHPS = new APS();

		int size = 6;
		for (int i = 0; i < size; i++)
		{
			if (!string.IsNullOrEmpty(MainController.m_objCustomRobotData.CustomRobotPartInfo[i]))
			{
				RobotPartsData partData = RobotParts.Instance.GetPartInfo(MainController.m_objCustomRobotData.CustomRobotPartInfo[i], MainController.m_eSelectedTier, (eBodyPartType)i);
				// Adding HPS
				TotalHPS += partData.HPS;
			}
		}
		if (Debug.isDebugBuild)
        {
			Debug.Log ("GetTotolHPS : " + TotalHPS.ToString());
        }
		return TotalHPS;
	}

	/// <summary>
	/// Gives the tutorial its robot. It uses slot 0's stored robot if there is one. Otherwise it
	/// builds a new one at tier UW1 named PLAYERBOT, with fixed hand and leg parts and with head
	/// and torso left empty, then sets its 11 animation entries, sums its stats and saves it. A 3D
	/// robot is spawned if none exists, and the tab ticks are refreshed.
	/// </summary>
	private void UpdateTutorialRobot()
	{
		if (CustomRobotHandler.Instance.IsBYORRobotExistInSlot(0))
			MainController.m_objCustomRobotData = CustomRobotHandler.Instance.GetCustomRobotInfo(0);
		
		if (MainController.m_objCustomRobotData == null)
		{
			MainController.m_objCustomRobotData = new CustomRobotData();
			MainController.m_objCustomRobotData.CustomRobotSlot = 0;
			MainController.m_objCustomRobotData.CustomRobotTier = eTier.UW1;
			MainController.m_objCustomRobotData.CustomRobotDisplayName = "PLAYERBOT";
			// Update Part Info
			for (int i = (int)eBodyPartType.R_HANDS; i < 6; i++)
			{
				// The loop starts at R_HANDS, and the switch fills only the two hand types and the
				// two leg types.
				switch ((eBodyPartType)i)
				{
				case eBodyPartType.L_HANDS:
				case eBodyPartType.R_LEGS:
					MainController.m_objCustomRobotData.CustomRobotPartInfo[i] = "pinhead";
					break;
				case eBodyPartType.R_HANDS:
				case eBodyPartType.L_LEGS:
					MainController.m_objCustomRobotData.CustomRobotPartInfo[i] = "axelrod";
					break;
				}
				
				// EQUIP PART
				bool bIsPartOwned = OwnedParts.Instance.IsAllreadyOwned(MainController.m_objCustomRobotData.CustomRobotPartInfo[i], (eBodyPartType)i, MainController.m_eSelectedTier);
				// Ownership is checked first, so a player who already owns these parts gains no
				// extra copies and they are not equipped again.
				if (!bIsPartOwned)
				{
					OwnedParts.Instance.AddPartInOwnedList(MainController.m_objCustomRobotData.CustomRobotPartInfo[i], (eBodyPartType)i, MainController.m_eSelectedTier, 1);
					OwnedParts.Instance.EquipPart(MainController.m_objCustomRobotData.CustomRobotPartInfo[i], (eBodyPartType)i, MainController.m_eSelectedTier);
				}
			}
			
			// Update Anim Info
			for (int i = 0; i < 11; i++)
			{
				MainController.m_objCustomRobotData.CustomRobotAnimInfo[i] = "bluebot";
			}
			// Stats are summed only after the part names have been set.
			MainController.m_objCustomRobotData.CustomRobotHPS = GetTutorialRobotHPS();
			SaveTutorialRobot();
		}
		
		if (MainController.m_objCustomRobot == null)
			MainController.m_objCustomRobot = new CustomRobot(MainController.m_objCustomRobotData, "byor_arena", true, false);
		
		// Update Ticks
		UpdateTickOnPartBtn();
	}

	private void SaveTutorialRobot()
	{
		// Stores the saved data through the handler. Called after each tutorial purchase and when
		// the tutorial robot is first made.
		CustomRobotHandler.Instance.SaveCustomRobot(MainController.m_objCustomRobotData);
	}

	/// <summary>
	/// A tap on the overlay advances the tutorial. Intro goes to get-started, get-started to
	/// select-head, and personalize to the tournament intro, which ends the parts tutorial and
	/// refreshes the shown balance. Other states stay as they are, and ShowTutorial then redraws
	/// for whatever state results.
	/// </summary>
	private void CallbackOverlayBgClicked(IUIObject obj)
	{
		switch(Globals.CurrTutorialState)
		{
		case eTutorialStates.PARTSEL_INTRODUCTION:
		{
			Globals.CurrTutorialState = eTutorialStates.PARTSEL_GET_STARTED;	// advance

			// RGA Event
			if (Globals.gRGAEnable)
				RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap2_Mainframe", string.Empty, string.Empty, string.Empty);
		}
			break;
		case eTutorialStates.PARTSEL_GET_STARTED:
			{
				Globals.CurrTutorialState = eTutorialStates.PARTSEL_SELECT_HEAD;	// advance

				// RGA Event
				if (Globals.gRGAEnable)
					RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap3_BonusCoins;;;;;;;;;;Source", "1", Globals.BUILD_FTUE_COINS.ToString(), SecureData.UserData.Instance.Balance.Coins.ToString());
			}
			break;
		case eTutorialStates.PARTSEL_PERSONALIZE_ROBOT:
			{
				// RGA Event
				if (Globals.gRGAEnable)
					RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap6_Explore_BYOR", string.Empty, string.Empty, string.Empty);

				Globals.CurrTutorialState = eTutorialStates.MODESEL_TOURNAMENT_INTRO; // advance

				m_objMainControllerHandle.UpdateUserDataOnScreen();
			}
			break;
		}
		
		ShowTutorial();
	}
	
	#region Coroutines
	
	/// <summary>
	/// Pulses the tutorial pointer while the state is select-head or select-torso. The pointer
	/// grows to 1.75 and fades over 0.7 s, then after 0.8 s snaps back to scale 1 and full opacity,
	/// and the cycle repeats. In any other state the loop ends and both pointers are left at scale
	/// 1 and transparent.
	/// </summary>
	private IEnumerator AnimateCTA()
	{		
		// Init
		m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(m_objHeadPointer.transform, 1f);
		m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objHeadPointer.transform, 0.0f, 0.0f);
		m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(m_objTorsoPointer.transform, 1f);
		m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objTorsoPointer.transform, 0.0f, 0.0f);
		
		while(true)
		{
			if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_SELECT_HEAD)
			{
				m_objMainControllerHandle.obj_ScaleSystem.GetScaled(m_objHeadPointer.transform, 1.75f, 0.7f, 0.0f, null);
				m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objHeadPointer.transform, 0.7f, 0.0f);
				
				yield return new WaitForSeconds(0.8f);
				
				m_objHeadPointer.transform.localScale = Vector3.one; // reset
				m_objMainControllerHandle.obj_FadeSystem.BeOpaque(m_objHeadPointer.transform, 0.0f, 0.0f);
			}
			else if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_SELECT_TORSO)
			{
				m_objMainControllerHandle.obj_ScaleSystem.GetScaled(m_objTorsoPointer.transform, 1.75f, 0.7f, 0.0f, null);
				m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objTorsoPointer.transform, 0.7f, 0.0f);
				
				yield return new WaitForSeconds(0.8f);
				
				m_objTorsoPointer.transform.localScale = Vector3.one; // reset
				m_objMainControllerHandle.obj_FadeSystem.BeOpaque(m_objTorsoPointer.transform, 0.0f, 0.0f);
			}
			else			
			{
				// Leaving by break lets the reset after the loop run.
				StopCoroutine("AnimateCTA");
				break;
			}
		}

        m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(m_objHeadPointer.transform, 1f);
        m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objHeadPointer.transform, 0.0f, 0.0f);
        m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(m_objTorsoPointer.transform, 1f);
        m_objMainControllerHandle.obj_FadeSystem.BeTransparent(m_objTorsoPointer.transform, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// Bobs the arrow while the state is an apply step. It moves +5 on Y over 1 s, waits 1.1 s,
	/// moves −5 over 1 s and waits another 1.1 s, so one cycle takes 2.2 s. Once the state leaves
	/// those steps the loop ends and the arrow is hidden.
	/// </summary>
	private IEnumerator AnimateTutArrow()
	{
		while(true)
		{
			if (Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_HEAD || Globals.CurrTutorialState == eTutorialStates.PARTSEL_APPLY_ONE_OF_TORSO)
			{
				m_objMainControllerHandle.obj_MoveSystem.MoveObjectY(m_transRightArrow, 5.0f, 1.0f);
				
				yield return new WaitForSeconds(1.1f);
				
				m_objMainControllerHandle.obj_MoveSystem.MoveObjectY(m_transRightArrow, -5.0f, 1.0f);
				
				yield return new WaitForSeconds(1.1f);
			}
			else			
			{
				StopCoroutine("AnimateTutArrow");
				break;
			}
		}
		
		if (m_transRightArrow != null)
			m_transRightArrow.gameObject.SetActive(false);
	}
	
	#endregion
}
