/*
 * Builds the mode and tier selection screen from its child objects, wires its buttons to
 * callbacks, and keeps the chosen mode and tier in step with the radio buttons, fight buttons,
 * arrows and progress. Start runs GetAllHandler and then InitScreen, which needs the tier buttons
 * GetAllHandler found. ShowScreen reads the tutorial state, runs the selection steps and redraws
 * through UpdateScreen. The mode callback and the selection coroutine share
 * m_eCurrentSelectedMode, and NONE serves as the signal to ignore button changes the screen makes
 * itself.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The mode and tier selection screen: its controls, start and screen functions. The tutorial,
/// progress and selection rules are in the other part of this class.
/// </summary>
public partial class NewTierSelectionScreen
{
	/// <summary>
	/// These are static, so every instance shares them, and they keep their last non-zero values
	/// between ShowScreen calls.
	/// </summary>
	private static int m_iIndex = 0;
	private static int m_iSubIndex = 0;

	private MainController m_objMainControllerHandle = null;

	/// <summary>
	/// An index into m_arrTierBtns and the per-tier data handlers, 0 to 3 for the four tier
	/// buttons. UpdateScreen indexes the array with it directly, so a value outside that range
	/// throws.
	/// </summary>
	private int m_eCurrentlySelectedTier = 0;
	/// <summary>
	/// NONE doubles as a guard: while it holds, CallBackModeSelected ignores mode buttons, and
	/// ModeButton gives null.
	/// </summary>
	private eGameModes m_eCurrentSelectedMode = eGameModes.NONE;
	private eMODESEL_TUTORIALSTATES eModeSel_InternalTutStates = eMODESEL_TUTORIALSTATES.INVALID;

	/// <summary>
	/// InitScreen builds one handler of each kind per tier, with the tier index as its argument, so
	/// entry i matches m_arrTierBtns[i].
	/// </summary>
	private LadderDataHandler[] m_objLadderDataHandler = null;
	private FreeSparringDataHandler[] m_objFreeSparringDataHandler = null;

	// Progress
	private UIProgressBar m_TournamentProgressBar;
	private UIProgressBar m_LadderProgressBar;
	private UIProgressBar m_ChallengeProgressBar;
	private SpriteText m_TournamentProgressValue;
	private SpriteText m_LadderProgressValue;
	private SpriteText m_ChallengeProgressValue;

	// Sections
	private Transform m_transInfoSection;
	private Transform m_transTicketSection;
	private Transform m_transModeSection;
	private Transform m_transTierSection;
	private Transform m_ModeSelectionInfo;

	// Mode, tier and fight buttons
	private UIRadioBtn m_objTournamentBtn;
	private UIRadioBtn m_objLadderBtn;
	private UIRadioBtn m_objFreeSparringBtn;
	private UIButton m_objChallengeBtn;
	private UIRadioBtn[] m_arrTierBtns;
	private UIRadioBtn m_objTier2Btn;
	private UIRadioBtn m_objTier3Btn;
	private UIRadioBtn m_objTier4Btn;
	private UIButton m_objTournamentFightBtn;
	private UIButton m_objLadderFightBtn;
	private UIButton m_objFreeSparringFightBtn;
	private UIButton m_objPracticeBtn;
	private UIButton m_objTranspAmateurBtn;
	private UIButton m_objTranspProBtn;

	// Tutorial
	private Transform m_transTutorial;
	private Transform m_transMaxIntro;
	private Transform m_transRaidenIntro;
	private Transform m_transSmallMax;
	private SpriteText m_objMaxText;
	private SpriteText m_objMaxContinueText;
	private SpriteText m_objRaidenText;
	private SpriteText m_objRaidenContinueText;
	private SpriteText m_objSmallMaxText;
	private SpriteText m_objSmallMaxContinueText;
	private UIButton m_objRaidenOverlayBg;
	private Transform m_objftue_rookie_pointer;

	// Badges and arrows
	private Transform m_objChallengeNew_badge;
	private Transform m_objLadderNew_badge;
	private Transform m_objladder_arrow;
	private Transform m_objchallenge_arrow;
	private Transform m_objTournamentbobbingArrow;
	private Transform m_objFreeSparringbobbingArrow;
	private Transform m_objLadderbobbingArrow;
	private MeshRenderer m_objTournamentbobbingArrowMeshR;
	private MeshRenderer m_objFreeSparringbobbingArrowMeshR;
	private MeshRenderer m_objLadderbobbingArrowMeshR;

	/// <summary>
	/// While set, the selection animation holds back.
	/// </summary>
	private bool ShouldWait = false;

	private void Start()
	{
		base.Start();
		GetAllHandler();
		InitScreen();
	}

	public void GetAllHandler()
	{
		// The controller is looked up by name only once; every other lookup here runs on each
		// call.
		if (m_objMainControllerHandle == null)
			m_objMainControllerHandle = GameObject.Find("MainUIController").GetComponent<MainController>();

		m_TournamentProgressBar = Find<UIProgressBar>("tournament_progress_bar");
		m_LadderProgressBar = Find<UIProgressBar>("ladder_progress_bar");
		m_ChallengeProgressBar = Find<UIProgressBar>("challenge_progress_bar");
		m_TournamentProgressValue = Find<SpriteText>("tournament_progress_text");
		m_LadderProgressValue = Find<SpriteText>("ladder_progress_text");
		m_ChallengeProgressValue = Find<SpriteText>("challenge_progress_text");

		m_transInfoSection = Utility.FindTransform(transform, "info_section");
		m_transTicketSection = Utility.FindTransform(transform, "ticket_section");
		m_transModeSection = Utility.FindTransform(transform, "mode_section");
		m_transTierSection = Utility.FindTransform(transform, "tier_section");
		m_ModeSelectionInfo = Utility.FindTransform(transform, "mode_selection_info");

		Transform modeButtons = Utility.FindTransform(transform, "mode_buttons");
		m_objTournamentBtn = Utility.FindTransform(modeButtons, "tournament_btn").GetComponent<UIRadioBtn>();
		m_objLadderBtn = Utility.FindTransform(modeButtons, "ladder_btn").GetComponent<UIRadioBtn>();
		m_objFreeSparringBtn = Utility.FindTransform(modeButtons, "free_sparring_btn").GetComponent<UIRadioBtn>();
		m_objChallengeBtn = Find<UIButton>("challenge_btn");

		Transform tierButtons = Utility.FindTransform(transform, "tier_buttons");
		m_arrTierBtns = new UIRadioBtn[4];
		// The tier buttons are named tier1_btn to tier4_btn and stored at indexes 0 to 3, so a
		// button's array index is its tier number minus one.
		for (int i = 0; i < m_arrTierBtns.Length; i++)
			m_arrTierBtns[i] = Utility.FindTransform(tierButtons, "tier" + (i + 1) + "_btn").GetComponent<UIRadioBtn>();
		// These point at the same button objects as the array; they are not separate lookups.
		m_objTier2Btn = m_arrTierBtns[1];
		m_objTier3Btn = m_arrTierBtns[2];
		m_objTier4Btn = m_arrTierBtns[3];

		m_objTournamentFightBtn = Find<UIButton>("tournament_fight_btn");
		m_objLadderFightBtn = Find<UIButton>("ladder_fight_btn");
		m_objFreeSparringFightBtn = Find<UIButton>("free_sparring_fight_btn");
		m_objPracticeBtn = Find<UIButton>("practice_btn");
		m_objTranspAmateurBtn = Find<UIButton>("transp_amateur_btn");
		m_objTranspProBtn = Find<UIButton>("transp_pro_btn");

		// The three message panels are found under the tutorial object and their texts under each
		// panel, so these lookups follow the hierarchy in order.
		m_transTutorial = Utility.FindTransform(transform, "tutorial");
		m_transMaxIntro = Utility.FindTransform(m_transTutorial, "max_intro");
		m_transRaidenIntro = Utility.FindTransform(m_transTutorial, "raiden_intro");
		m_transSmallMax = Utility.FindTransform(m_transTutorial, "small_max");
		m_objMaxText = Utility.FindTransform(m_transMaxIntro, "max_text").GetComponent<SpriteText>();
		m_objMaxContinueText = Utility.FindTransform(m_transMaxIntro, "max_continue_text").GetComponent<SpriteText>();
		m_objRaidenText = Utility.FindTransform(m_transRaidenIntro, "raiden_text").GetComponent<SpriteText>();
		m_objRaidenContinueText = Utility.FindTransform(m_transRaidenIntro, "raiden_continue_text").GetComponent<SpriteText>();
		m_objSmallMaxText = Utility.FindTransform(m_transSmallMax, "small_max_text").GetComponent<SpriteText>();
		m_objSmallMaxContinueText = Utility.FindTransform(m_transSmallMax, "small_max_continue_text").GetComponent<SpriteText>();
		m_objRaidenOverlayBg = Utility.FindTransform(m_transRaidenIntro, "raiden_overlay_bg").GetComponent<UIButton>();
		m_objftue_rookie_pointer = Utility.FindTransform(transform, "ftue_rookie_pointer");

		// The badges and bobbing arrows are found under the button objects looked up above, so
		// these lines must stay after those lookups.
		m_objChallengeNew_badge = Utility.FindTransform(m_objChallengeBtn.transform, "challenge_new_badge");
		m_objLadderNew_badge = Utility.FindTransform(m_objLadderBtn.transform, "ladder_new_badge");
		m_objladder_arrow = Utility.FindTransform(m_transTutorial, "ladder_arrow");
		m_objchallenge_arrow = Utility.FindTransform(m_transTutorial, "challenge_arrow");
		m_objTournamentbobbingArrow = Utility.FindTransform(m_objTournamentBtn.transform, "bobbing_arrow");
		m_objFreeSparringbobbingArrow = Utility.FindTransform(m_objFreeSparringBtn.transform, "bobbing_arrow");
		m_objLadderbobbingArrow = Utility.FindTransform(m_objLadderBtn.transform, "bobbing_arrow");
		m_objTournamentbobbingArrowMeshR = m_objTournamentbobbingArrow.GetComponent<MeshRenderer>();
		m_objFreeSparringbobbingArrowMeshR = m_objFreeSparringbobbingArrow.GetComponent<MeshRenderer>();
		m_objLadderbobbingArrowMeshR = m_objLadderbobbingArrow.GetComponent<MeshRenderer>();
	}

	private T Find<T>(string strName) where T : class
	{
		return Utility.FindTransform(transform, strName).GetComponent<T>();
	}

	//This will be called only one time
	public void InitScreen()
	{
		// The arrays are sized from m_arrTierBtns, so GetAllHandler must have run first, as Start
		// ensures.
		m_objLadderDataHandler = new LadderDataHandler[m_arrTierBtns.Length];
		m_objFreeSparringDataHandler = new FreeSparringDataHandler[m_arrTierBtns.Length];
		for (int i = 0; i < m_arrTierBtns.Length; i++)
		{
			m_objLadderDataHandler[i] = new LadderDataHandler(i);
			m_objFreeSparringDataHandler[i] = new FreeSparringDataHandler(i);
			m_arrTierBtns[i].SetValueChangedDelegate(CallBackTierSelected);
		}

		m_objChallengeBtn.SetValueChangedDelegate(CallBackChallengeClicked);
		// The Max and small Max panels are buttons themselves, while the Raiden panel answers
		// through its overlay background.
		m_transMaxIntro.GetComponent<UIButton>().SetValueChangedDelegate(CallBackMaxMsgClicked);
		m_objRaidenOverlayBg.SetValueChangedDelegate(CallBackRaidenMsgClicked);
		m_transSmallMax.GetComponent<UIButton>().SetValueChangedDelegate(CallBackSmallMAxClicked);

		// The three mode buttons share one callback, which tells them apart by reference.
		m_objTournamentBtn.SetValueChangedDelegate(CallBackModeSelected);
		m_objLadderBtn.SetValueChangedDelegate(CallBackModeSelected);
		m_objFreeSparringBtn.SetValueChangedDelegate(CallBackModeSelected);
	}

	public void ShowScreen(int index, int subIndex)
	{
		// Zero means keep the stored value: ShowScreen(2, 0) after ShowScreen(1, 3) leaves index 2
		// and sub-index 3.
		if (index != 0) m_iIndex = index;
		if (subIndex != 0) m_iSubIndex = subIndex;

		// The object is activated before UpdateScreen starts its coroutines, since a coroutine
		// cannot be started on an inactive object.
		gameObject.SetActive(true);

		// The tutorial state is read first, then the tier and mode steps run. UpdateScreen, which
		// runs after them, shows whatever tier and mode they leave set.
		eModeSel_InternalTutStates = GetInternalTutState();
		AlgoTierSelection();
		AlgoGameModeSelection();

		HideOldSections();
		UpdateScreen();

		// Players past the scripted steps and the renaming step see no tutorial.
		if (eModeSel_InternalTutStates == eMODESEL_TUTORIALSTATES.INVALID && Globals.CurrTutorialState > eTutorialStates.MODESEL_BYOR_RENAMED)
		{
			HideTutorial();
			// Past the tutorial, the fight button and the bobbing arrow follow the selected mode
			// at once.
			EnablDisableRespModeFightBtns();
			ShowBobbingArrow();
		}
		else
			ShowTutorial();
	}

	/// <summary>
	/// Shows the chosen tier and mode on their buttons, the arrows, the badges and the progress.
	/// </summary>
	public void UpdateScreen()
	{
		// The mode is set to NONE while its radio button is turned on, so CallBackModeSelected, if
		// the button reports the change, returns at once without the sound or the swell; the saved
		// mode is put back afterwards. Example: with LADDER selected, the mode reads NONE,
		// ladder_btn is turned on, and then LADDER is restored. With NONE selected, ModeButton
		// gives null and no mode button is set.
		eGameModes eMode = m_eCurrentSelectedMode;
		m_eCurrentSelectedMode = eGameModes.NONE;
		// Turning the tier button on can run CallBackTierSelected, which writes back the same
		// index.
		m_arrTierBtns[m_eCurrentlySelectedTier].Value = true;
		UIRadioBtn modeBtn = ModeButton(eMode);
		if (modeBtn != null)
			modeBtn.Value = true;
		m_eCurrentSelectedMode = eMode;

		InitBobbingArrow();
		// The coroutine is stopped before it is started, so repeated UpdateScreen calls leave only
		// one copy running. Both calls use the name, which StopCoroutine needs in order to find
		// it.
		StopCoroutine("AnimateBobbingArrow");
		StartCoroutine("AnimateBobbingArrow");
		ShowBadges();
		UpdateAllModeProgress();
	}

	public void HideScreen()
	{
		// Each routine is stopped by the same name it was started with.
		StopCoroutine("AnimateBobbingArrow");
		StopCoroutine("AnimateTutArrow");
		StopCoroutine("animateSelection");
		gameObject.SetActive(false);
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

	/// <summary>
	/// Only the three mode buttons map. Any other mode, NONE included, gives null, which every
	/// caller checks.
	/// </summary>
	private UIRadioBtn ModeButton(eGameModes eMode)
	{
		switch (eMode)
		{
			case eGameModes.TOURNAMENT:
				return m_objTournamentBtn;
			case eGameModes.LADDER:
				return m_objLadderBtn;
			case eGameModes.FREESPARRING:
				return m_objFreeSparringBtn;
		}
		return null;
	}

	/// <summary>
	/// A mode button the player turns on selects its mode; one the screen turns on while the mode is
	/// NONE changes nothing.
	/// </summary>
	private void CallBackModeSelected(IUIObject obj)
	{
		UIRadioBtn radioBtn = (UIRadioBtn)obj;
		// A radio button also reports being turned off when another in its group turns on; only
		// the button turned on acts.
		if (!radioBtn.Value || m_eCurrentSelectedMode == eGameModes.NONE)
			return;

		BaseScreen.SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
		// Any button other than the tournament and ladder buttons counts as free sparring; only
		// the three mode buttons register this callback.
		if (radioBtn == m_objTournamentBtn)
			m_eCurrentSelectedMode = eGameModes.TOURNAMENT;
		else if (radioBtn == m_objLadderBtn)
			m_eCurrentSelectedMode = eGameModes.LADDER;
		else
			m_eCurrentSelectedMode = eGameModes.FREESPARRING;

		// The fight buttons and arrow follow the new mode first. The swell is then restarted, so a
		// quick second tap starts it over.
		EnablDisableRespModeFightBtns();
		ShowBobbingArrow();
		StopCoroutine("animateSelection");
		StartCoroutine("animateSelection");
	}

	private void CallBackTierSelected(IUIObject obj)
	{
		UIRadioBtn radioBtn = (UIRadioBtn)obj;
		if (!radioBtn.Value)
			return;
		// IndexOf turns the button back into its tier index, 0 to 3. Only the tier buttons
		// register this callback, so -1 does not arise here.
		m_eCurrentlySelectedTier = System.Array.IndexOf(m_arrTierBtns, radioBtn);
		// A tier change redraws only the progress; the mode, fight buttons and arrows stay as they
		// are.
		UpdateAllModeProgress();
	}

	/// <summary>
	/// Only the fight button of the selected mode shows.
	/// </summary>
	private void EnablDisableRespModeFightBtns()
	{
		// With NONE, all three fight buttons hide.
		m_objTournamentFightBtn.gameObject.SetActive(m_eCurrentSelectedMode == eGameModes.TOURNAMENT);
		m_objLadderFightBtn.gameObject.SetActive(m_eCurrentSelectedMode == eGameModes.LADDER);
		m_objFreeSparringFightBtn.gameObject.SetActive(m_eCurrentSelectedMode == eGameModes.FREESPARRING);
	}

	/// <summary>
	/// Once nothing holds it back, the selected mode's button swells and settles.
	/// </summary>
	private IEnumerator animateSelection()
	{
		// ShouldWait is checked once per frame. The mode is read only after the wait, so the
		// button follows any change made meanwhile.
		while (ShouldWait)
			yield return null;

		UIRadioBtn selected = ModeButton(m_eCurrentSelectedMode);
		if (selected == null)
			yield break;
		// The scale is set back to 1 first, so a run restarted mid-swell begins from normal size
		// rather than from the enlarged one.
		m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(selected.transform, 1f);
		m_objMainControllerHandle.obj_ScaleSystem.GetScaled(selected.transform, 1.15f, 0.15f, 0f, null);
		// After 0.2 seconds the scale is set back to 1, whatever state the scaling left.
		yield return new WaitForSeconds(0.2f);
		m_objMainControllerHandle.obj_ScaleSystem.GetScaledAbsolute(selected.transform, 1f);
	}
}
