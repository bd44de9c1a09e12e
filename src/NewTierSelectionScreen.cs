/*
 * Drives the mode-and-tier selection screen: it fills three progress bars, picks a default tier
 * and game mode from tournament and ladder progress, and steps a first-run tutorial through its
 * states. The tutorial path runs through ShowTutorial, which first calls Tutorial_ModeSelection to
 * set which mode and tier buttons are visible and enabled, then shows the panel and text for
 * eModeSel_InternalTutStates. The click callbacks advance that state and call ShowTutorial again.
 * AlgoGameModeSelection reads m_eCurrentlySelectedTier, so AlgoTierSelection has to run before it.
 * The back key opens a yes/no popup whose yes button quits the application.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class NewTierSelectionScreen : PopupMessageScreen, IScreen
{
    /// <summary>
    /// Sets each bar's Value as a fraction and its label as that fraction times 100, truncated to
    /// an int, for the tier held in m_eCurrentlySelectedTier.
    /// </summary>
    void UpdateAllModeProgress()
    {
        // Once every tournament fight is complete the bar gets 100, which the bar keeps within its
        // 0..1 range, so the percent text below shows 100%.
        if (true == Tournament.Instance.IsAllTournamentFightComplete)
        {
            m_TournamentProgressBar.Value = 100f;
        }
        else
        {
            // A tier below CurrentProgressedTier has already been passed, so its tournament bar is
            // shown full.
            if (m_eCurrentlySelectedTier < Tournament.Instance.CurrentProgressedTier)
            {
                m_TournamentProgressBar.Value = 1;
            }
            else
            {
                // For the current tier the bar is the selected fight index over the tier's total:
                // fight 3 of 12 gives 3 * (1/12) = 0.25, shown as 25%.
                m_TournamentProgressBar.Value = (Tournament.Instance.SelectedTournamentFight) * (1f / (Tournament.Instance.GetTotalFights(m_eCurrentlySelectedTier)));
            }
        }

        // The int cast truncates rather than rounds, so a value of 0.259 shows as 25%, not 26%.
        m_TournamentProgressValue.Text = ((int)(m_TournamentProgressBar.Value * 100)).ToString() + "%";

        // A completed ladder shows full; otherwise one is subtracted from the ladder fight number,
        // so fight number 4 with a maximum of 10 gives 3 * 0.1 = 0.3. GetProgressionInLadder and
        // GetMaxFightCountInLadder return the same two quantities.
        m_LadderProgressBar.Value = (Ladder.IsLadderCompleted(m_eCurrentlySelectedTier) == true) ? 1 : ((m_objLadderDataHandler[m_eCurrentlySelectedTier].GetLadderFightNo() - 1) * (1f / (m_objLadderDataHandler[m_eCurrentlySelectedTier].GetMaxLadderFights())));
        m_LadderProgressValue.Text = ((int)(m_LadderProgressBar.Value * 100)).ToString() + "%";

        // The controller returns a percentage, so the bar divides it by 100 while the label casts
        // it straight to int: 67.9 gives a bar value of 0.679 and the text 67%.
        m_ChallengeProgressBar.Value = (m_objMainControllerHandle.GetChCompletionPercentage() / 100f);
        m_ChallengeProgressValue.Text = "" + (int)(m_objMainControllerHandle.GetChCompletionPercentage()) + "%";
    }

    /// <summary>
    /// Clearing the challenge badge flag before leaving means ShowBadges hides that badge the next
    /// time it runs.
    /// </summary>
    private void CallBackChallengeClicked(IUIObject obj)
    {
        if (Globals.bIsChallengeBadgeActive == true)
        {
            Globals.bIsChallengeBadgeActive = false;
        }
        
        BaseScreen.SoundMangerHandle.PlaySound(SoundEffect.Button_Tap);
        m_objMainControllerHandle.ShowScreen("challenge_screen", true);
     }

    void HideOldSections()
    {
        m_transInfoSection.gameObject.SetActive(false);
        m_transTicketSection.gameObject.SetActive(false);
        m_transModeSection.gameObject.SetActive(false);
        m_transTierSection.gameObject.SetActive(false);

        m_RM.gameObject.SetActive(false);
        m_LM.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns 0 while the ladder data handler is null, so callers get a zero count rather than an
    /// exception before the data is set.
    /// </summary>
    public int GetMaxFightCountInLadder(int tier)
    {
        if(null == m_objLadderDataHandler)
            return 0;

        return m_objLadderDataHandler[tier].GetMaxLadderFights();
    }

    /// <summary>
    /// Same null guard; the result is the ladder fight number minus one, the same numerator the
    /// ladder bar uses.
    /// </summary>
    public int GetProgressionInLadder(int tier)
    {
        if(null == m_objLadderDataHandler)
            return 0;

        return m_objLadderDataHandler[tier].GetLadderFightNo() - 1;
    }

    /// <summary>
    /// Ladder and challenge buttons are hidden up front; of the cases below, only
    /// MODESEL_ALLMODES_UNLOCK shows them again, so every other state leaves them hidden.
    /// </summary>
    void Tutorial_ModeSelection()
    {
        m_objLadderBtn.gameObject.SetActive(false);
        m_objChallengeBtn.gameObject.SetActive(false);
        
        Debug.Log("###############Tutorial_ModeSelection get call" + eModeSel_InternalTutStates.ToString());
        switch (eModeSel_InternalTutStates)
        {
            case eMODESEL_TUTORIALSTATES.MODESEL_FIRST_ENTRY:
            case eMODESEL_TUTORIALSTATES.MODESEL_RAIDEN_INTRO:
                // Every case that picks a mode clears it to NONE, sets the button's Value, then
                // assigns the mode; keep that order when adding a state.
                m_eCurrentSelectedMode = eGameModes.NONE;
                m_objFreeSparringBtn.Value = true;
                m_eCurrentSelectedMode = eGameModes.FREESPARRING;

                m_objTournamentBtn.gameObject.SetActive(false);
                m_objLadderBtn.gameObject.SetActive(false);
                m_objChallengeBtn.gameObject.SetActive(false);

                m_objftue_rookie_pointer.gameObject.SetActive(false);

                // Tiers 2 to 4 stay disabled in every intro state, so only the first tier can be
                // picked until the INVALID or all-modes-unlocked case enables them again.
                m_objTier2Btn.controlIsEnabled = false;
                m_objTier3Btn.controlIsEnabled = false;
                m_objTier4Btn.controlIsEnabled = false;

            break;

            case eMODESEL_TUTORIALSTATES.MODESEL_FRESPARRING_INTRO:
                m_objftue_rookie_pointer.gameObject.SetActive(true);

                m_objTournamentBtn.gameObject.SetActive(false);
                m_objLadderBtn.gameObject.SetActive(false);
                m_objChallengeBtn.gameObject.SetActive(false);

                m_objRaidenOverlayBg.GetComponent<BoxCollider>().enabled = false;
                m_objRaidenOverlayBg.gameObject.SetActive(false);

                // With its collider off, the practice button ignores taps during the free sparring
                // intro.
                m_objPracticeBtn.GetComponent<BoxCollider>().enabled = false;

                m_objTranspAmateurBtn.gameObject.SetActive(false);
                m_objTranspProBtn.gameObject.SetActive(false);


                // animateSelection is stopped by name before it is started, so repeated calls
                // never leave two copies running; a string-based StopCoroutine only halts
                // coroutines started through the string overload, which is why both calls use the
                // name.
                ShouldWait = false;
                StopCoroutine("animateSelection");
                StartCoroutine("animateSelection");

                m_objTier2Btn.controlIsEnabled = false;
                m_objTier3Btn.controlIsEnabled = false;
                m_objTier4Btn.controlIsEnabled = false;

            break;

            case eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENT_INTRO:
                m_objftue_rookie_pointer.gameObject.SetActive(false);

                m_objTournamentBtn.gameObject.SetActive(true);
                m_eCurrentSelectedMode = eGameModes.NONE;
                m_objTournamentBtn.Value = true;
                m_eCurrentSelectedMode = eGameModes.TOURNAMENT;

                m_objLadderBtn.gameObject.SetActive(false);
                m_objChallengeBtn.gameObject.SetActive(false);

                //Raiden overlay is on top of tournament button, so disbling the bgraiden momentarily
                m_objRaidenOverlayBg.gameObject.SetActive(false);
                m_objRaidenOverlayBg.GetComponent<BoxCollider>().enabled = true;
                
                
                StopCoroutine("animateSelection");
                ShouldWait = false;
                StartCoroutine("animateSelection");

                m_objTier2Btn.controlIsEnabled = false;
                m_objTier3Btn.controlIsEnabled = false;
                m_objTier4Btn.controlIsEnabled = false;
                break;

            case eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENTINTRO_COMPLETE:
                m_objftue_rookie_pointer.gameObject.SetActive(false);

                m_objTournamentBtn.gameObject.SetActive(true);
                m_eCurrentSelectedMode = eGameModes.NONE;
                m_objTournamentBtn.Value = true;
                m_eCurrentSelectedMode = eGameModes.TOURNAMENT;

                m_objLadderBtn.gameObject.SetActive(false);
                m_objChallengeBtn.gameObject.SetActive(false);

                m_objTier2Btn.controlIsEnabled = false;
                m_objTier3Btn.controlIsEnabled = false;
                m_objTier4Btn.controlIsEnabled = false;

                StopCoroutine("animateSelection");
                ShouldWait = false;
                StartCoroutine("animateSelection");
                break;

                
            case eMODESEL_TUTORIALSTATES.INVALID:
                // This relies on the declaration order of eTutorialStates: only global states at
                // or before MODESEL_BYOR_RENAMED set the screen up here, and for later states this
                // case changes nothing.
                if (true == (Globals.CurrTutorialState <= eTutorialStates.MODESEL_BYOR_RENAMED))
                {
                    m_objLadderBtn.gameObject.SetActive(false);
                    m_objChallengeBtn.gameObject.SetActive(false);

                    m_eCurrentSelectedMode = eGameModes.NONE;
                    m_objTournamentBtn.controlIsEnabled = true;
                    m_objLadderBtn.controlIsEnabled = true;
                    m_objFreeSparringBtn.controlIsEnabled = true;

                    m_objTournamentBtn.Value = true;
                    m_eCurrentSelectedMode = eGameModes.TOURNAMENT;

                    m_objTier2Btn.controlIsEnabled = true;
                    m_objTier3Btn.controlIsEnabled = true;
                    m_objTier4Btn.controlIsEnabled = true;

                    StopCoroutine("animateSelection");
                    ShouldWait = false;
                    StartCoroutine("animateSelection");
                }
                break;

            // The final tutorial state unlocks everything and starts AnimateTutArrow, which keeps
            // running until CallBackSmallMAxClicked stops it.
            case eMODESEL_TUTORIALSTATES.MODESEL_ALLMODES_UNLOCK:
                m_objLadderBtn.gameObject.SetActive(true);
                m_objChallengeBtn.gameObject.SetActive(true);

                m_eCurrentSelectedMode = eGameModes.NONE;
                m_objTournamentBtn.controlIsEnabled = true;
                m_objLadderBtn.controlIsEnabled = true;
                m_objFreeSparringBtn.controlIsEnabled = true;

                m_objTournamentBtn.Value = true;
                m_eCurrentSelectedMode = eGameModes.TOURNAMENT;

                m_objRaidenOverlayBg.gameObject.SetActive(true);
                m_objRaidenOverlayBg.GetComponent<BoxCollider>().enabled = true;

                m_objTier2Btn.controlIsEnabled = true;
                m_objTier3Btn.controlIsEnabled = true;
                m_objTier4Btn.controlIsEnabled = true;

                StopCoroutine("animateSelection");
                ShouldWait = false;
                StartCoroutine("animateSelection");


                StopCoroutine("AnimateTutArrow");
                StartCoroutine("AnimateTutArrow");


                break;
        }

        // Runs after the switch, so it is called with whatever mode the case above has set.
        EnablDisableRespModeFightBtns();
        // Depends on enum order: states declared before MODESEL_TOURNAMENT_INTRO hide the info
        // object, and all later ones show it.
        if (eModeSel_InternalTutStates < eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENT_INTRO)
        {
            m_ModeSelectionInfo.gameObject.SetActive(false);
        }
        else
        {
            m_ModeSelectionInfo.gameObject.SetActive(true);
        }
        
    }

    void HideTutorial()
    {
        m_transTutorial.gameObject.SetActive(false);
    }

    /// <summary>
    /// Tutorial_ModeSelection runs first so buttons and the selected mode are set before the panels
    /// are reset to hidden and one panel is shown for the current state.
    /// </summary>
    void ShowTutorial()
    {
        Tutorial_ModeSelection();

        m_transTutorial.gameObject.SetActive(true);

        m_transMaxIntro.gameObject.SetActive(false);
        m_transRaidenIntro.gameObject.SetActive(false);
        m_transSmallMax.gameObject.SetActive(false);
        // A single space clears the small panel's continue text; only the all-modes-unlocked case
        // fills it again.
        m_objSmallMaxContinueText.Text = " ";


        switch (eModeSel_InternalTutStates)
        {
            case eMODESEL_TUTORIALSTATES.MODESEL_FIRST_ENTRY:
                m_transMaxIntro.gameObject.SetActive(true);
                m_objMaxText.Text = GetValueText("tut_map_max_entry");
                m_objMaxContinueText.Text = GetValueText("tap_to_continue");

            break;

            case eMODESEL_TUTORIALSTATES.MODESEL_RAIDEN_INTRO:
                m_transRaidenIntro.gameObject.SetActive(true);
                m_objRaidenText.Text = GetValueText("tut_map_radien_entry");
                m_objRaidenContinueText.Text = GetValueText("tap_to_continue");
            break;

            case eMODESEL_TUTORIALSTATES.MODESEL_FRESPARRING_INTRO:
                m_transRaidenIntro.gameObject.SetActive(true);
                m_objRaidenText.Text = GetValueText("tut_map_freesparring_intro");

                // Only z changes, to -3.0, with x and y kept, which moves the button in depth
                // while the intro panel is up.
                m_objFreeSparringBtn.transform.localPosition = new Vector3(m_objFreeSparringBtn.transform.localPosition.x, m_objFreeSparringBtn.transform.localPosition.y, -3.0f);

                m_objRaidenContinueText.Text = string.Empty;

                break;

            case eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENT_INTRO:
                m_transRaidenIntro.gameObject.SetActive(true);
                m_objRaidenText.Text = GetValueText("tut_map_tournament_intro");
                m_objTournamentBtn.transform.localPosition = new Vector3(m_objTournamentBtn.transform.localPosition.x, m_objTournamentBtn.transform.localPosition.y, -3.0f);

                // Writes the global state forward, so the next GetInternalTutState call maps to
                // MODESEL_TOURNAMENTINTRO_COMPLETE, which hides the tutorial and returns the
                // tournament button to z -0.5.
                Globals.CurrTutorialState = eTutorialStates.MODESEL_TOURNAMENTINTRO_COMPLETE;

                m_objRaidenContinueText.Text = string.Empty;
                break;

            case eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENTINTRO_COMPLETE:
                m_objTournamentBtn.transform.localPosition = new Vector3(m_objTournamentBtn.transform.localPosition.x, m_objTournamentBtn.transform.localPosition.y, -0.5f);
                m_transTutorial.gameObject.SetActive(false);

                m_objRaidenContinueText.Text = string.Empty;
                break;
                
            case eMODESEL_TUTORIALSTATES.MODESEL_ALLMODES_UNLOCK:
                m_transSmallMax.gameObject.SetActive(true);
                m_objSmallMaxText.Text = GetValueText("tut_map_allmodesunlocked");
                m_objSmallMaxContinueText.Text = GetValueText("tap_to_continue");
            break;

            // States with no case here, such as INVALID or PREFIGHTSEL_FIGHTBTN, hide the tutorial
            // panel.
            default:                
                m_transTutorial.gameObject.SetActive(false);
                break;
        }
        // The arrow follows m_eCurrentSelectedMode, which Tutorial_ModeSelection may have just
        // changed.
        ShowBobbingArrow();
    }

    /// <summary>
    /// The first tap moves from the opening panel to MODESEL_RAIDEN_INTRO and redraws, so
    /// ShowTutorial shows the next panel.
    /// </summary>
    void CallBackMaxMsgClicked(IUIObject obj)
    {
        eModeSel_InternalTutStates = eMODESEL_TUTORIALSTATES.MODESEL_RAIDEN_INTRO;

        ShowTutorial();

        if (Globals.gRGAEnable)
        {
            RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap4_Map_Screen_Max",string.Empty,string.Empty,string.Empty );
        }
    }

    /// <summary>
    /// Advances RAIDEN_INTRO to FRESPARRING_INTRO, then to PREFIGHTSEL_FIGHTBTN; neither switch has
    /// a case for that last state, so the redraw hides the tutorial. In any other state the value
    /// stays as it is and ShowTutorial still runs.
    /// </summary>
    void CallBackRaidenMsgClicked(IUIObject obj)
    {
        switch (eModeSel_InternalTutStates)
        {
            case eMODESEL_TUTORIALSTATES.MODESEL_RAIDEN_INTRO:
                eModeSel_InternalTutStates = eMODESEL_TUTORIALSTATES.MODESEL_FRESPARRING_INTRO;

                if (Globals.gRGAEnable)
                {
                    RalletecMobileAnalyticsManager.getInstance().SendEvent("FTUE", "Tap5_Map_Screen_Raiden",string.Empty,string.Empty,string.Empty );
                }
            break;

            case eMODESEL_TUTORIALSTATES.MODESEL_FRESPARRING_INTRO:
                eModeSel_InternalTutStates = eMODESEL_TUTORIALSTATES.PREFIGHTSEL_FIGHTBTN;
            break;
        }
        ShowTutorial();
    }

    /// <summary>
    /// Ends the tutorial's mode flag and stops the arrow coroutine started by the
    /// all-modes-unlocked state before hiding the panel.
    /// </summary>
    void CallBackSmallMAxClicked(IUIObject obj)
    {
        Globals.BYORTutorialModeActive = false;

        StopCoroutine("AnimateTutArrow");

        m_transTutorial.gameObject.SetActive(false);
    }

    /// <summary>
    /// Maps four global tutorial states to this screen's states; every other global state,
    /// MODESEL_BYOR_RENAMED included, becomes INVALID, and Tutorial_ModeSelection then decides from
    /// the global state itself.
    /// </summary>
    eMODESEL_TUTORIALSTATES GetInternalTutState()
    {   
        if (Globals.CurrTutorialState == eTutorialStates.MODESEL_FORCE_INTRO)
        {
            return eMODESEL_TUTORIALSTATES.MODESEL_FIRST_ENTRY;
        }
        else if (Globals.CurrTutorialState == eTutorialStates.MODESEL_TOURNAMENT_INTRO)
        {
            return eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENT_INTRO;
        }
        else if (Globals.CurrTutorialState == eTutorialStates.MODESEL_TOURNAMENTINTRO_COMPLETE)
        {
            return eMODESEL_TUTORIALSTATES.MODESEL_TOURNAMENTINTRO_COMPLETE;
        }
        else if (Globals.CurrTutorialState == eTutorialStates.MODESEL_ALLMODES_UNLOCK)
        {
            return eMODESEL_TUTORIALSTATES.MODESEL_ALLMODES_UNLOCK;
        }
        return eMODESEL_TUTORIALSTATES.INVALID;
    }


    /// <summary>
    /// Each shown badge is removed from the move system and then given a new vertical loop, so
    /// calling this again restarts the motion for that badge.
    /// </summary>
    void ShowBadges()
    {
        if (Globals.bIsChallengeBadgeActive == true)
        {
            m_objMainControllerHandle.obj_MoveSystem.Remove(m_objChallengeNew_badge.transform, false);
            m_objMainControllerHandle.obj_MoveSystem.LoopY(m_objChallengeNew_badge.transform, 0.15f, 0.13f, 0f, null);

			m_objChallengeNew_badge.gameObject.SetActive(true);
        }
        else
        {
            m_objChallengeNew_badge.gameObject.SetActive(false);
        }

        if (Globals.bIsLadderBadgeActive == true)
        {

            m_objMainControllerHandle.obj_MoveSystem.Remove(m_objLadderNew_badge.transform, false);
            m_objMainControllerHandle.obj_MoveSystem.LoopY(m_objLadderNew_badge.transform, 0.15f, 0.13f, 0f, null);
			
            m_objLadderNew_badge.gameObject.SetActive(true);
        }
        else
        {
            m_objLadderNew_badge.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Endless loop: both arrows move +0.15 on x, wait 0.16 seconds, move -0.15, wait again, so
    /// each full cycle nets zero offset. It only ends through StopCoroutine by name.
    /// </summary>
    IEnumerator AnimateTutArrow()
    {
        while (true)
        {
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objladder_arrow.transform, 0.15f, 0.13f, 0f, null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objchallenge_arrow.transform, 0.15f, 0.13f, 0f, null);

            yield return new WaitForSeconds(0.16f);

            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objladder_arrow.transform, -0.15f, 0.13f, 0f, null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objchallenge_arrow.transform, -0.15f, 0.13f, 0f, null);

            yield return new WaitForSeconds(0.16f);
        
        
        }



    }


    /// <summary>
    /// Moves all three arrows every cycle, the same +0.15 and -0.15 pattern, whatever their
    /// visibility; which arrow is seen is controlled only by the mesh renderers.
    /// </summary>
    IEnumerator AnimateBobbingArrow()
    {
        while (true)
        {

            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objTournamentbobbingArrow.transform, 0.15f, 0.13f,0f,null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objFreeSparringbobbingArrow.transform, 0.15f, 0.13f, 0f, null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objLadderbobbingArrow.transform, 0.15f, 0.13f, 0f, null);

            yield return new WaitForSeconds(0.16f);

            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objTournamentbobbingArrow.transform, -0.15f, 0.13f, 0f, null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objFreeSparringbobbingArrow.transform, -0.15f, 0.13f, 0f, null);
            m_objMainControllerHandle.obj_MoveSystem.MoveObjectX(m_objLadderbobbingArrow.transform, -0.15f, 0.13f, 0f, null);

            yield return new WaitForSeconds(0.16f);


        }
              
        
    }

    /// <summary>
    /// Hides all three arrow renderers; ShowBobbingArrow later turns exactly one back on.
    /// </summary>
    void InitBobbingArrow()
    {
        m_objFreeSparringbobbingArrowMeshR.enabled = false;
        m_objTournamentbobbingArrowMeshR.enabled = false;
        m_objLadderbobbingArrowMeshR.enabled = false;
    }

    void ShowBobbingArrow()
    {
        // Modes with no case here, NONE included, leave all three renderers as they were.
        switch (m_eCurrentSelectedMode)
        {
            case eGameModes.TOURNAMENT:
                m_objTournamentbobbingArrowMeshR.enabled = true;
                m_objFreeSparringbobbingArrowMeshR.enabled = false;
                m_objLadderbobbingArrowMeshR.enabled = false;
                break;
            case eGameModes.FREESPARRING:
                m_objFreeSparringbobbingArrowMeshR.enabled = true;
                m_objTournamentbobbingArrowMeshR.enabled = false;
                m_objLadderbobbingArrowMeshR.enabled = false;
                break;
            case eGameModes.LADDER:
                m_objLadderbobbingArrowMeshR.enabled = true;
                m_objFreeSparringbobbingArrowMeshR.enabled = false;
                m_objTournamentbobbingArrowMeshR.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Once every tournament fight is complete, the screen opens on the tier of the player's robot;
    /// until then it opens on the tournament's current progressed tier.
    /// </summary>
    private void AlgoTierSelection()
    {
        if (true == Tournament.Instance.IsAllTournamentFightComplete)
        {
            int playerRobotTier = RobotsNameInfoInAllTiers.Instance.GetTierofGivenRobot(SecureData.UserData.Instance.PlayerRobotName);
            m_eCurrentlySelectedTier = playerRobotTier;
        }
        else
        {
            m_eCurrentlySelectedTier = Tournament.Instance.CurrentProgressedTier;
        }
    }

    /// <summary>
    /// Example: tournament complete, player robot in tier 2, selected tier 2, ladder not complete
    /// gives LADDER, while selected tier 3 gives FREESPARRING. Before the tournament is done, a
    /// passed tier uses the same ladder rule, and the current tier gives TOURNAMENT only when the
    /// robot's tier matches.
    /// </summary>
    private void AlgoGameModeSelection()
    {
            int playerRobotTier = RobotsNameInfoInAllTiers.Instance.GetTierofGivenRobot(SecureData.UserData.Instance.PlayerRobotName);
            if (true == Tournament.Instance.IsAllTournamentFightComplete)
            {
                if (true == Ladder.IsLadderCompleted(m_eCurrentlySelectedTier) || playerRobotTier != m_eCurrentlySelectedTier)
                {
                    m_eCurrentSelectedMode = eGameModes.FREESPARRING;
                }
                else
                {
                    m_eCurrentSelectedMode = eGameModes.LADDER;
                }
            }
            else
            {
                if (m_eCurrentlySelectedTier < Tournament.Instance.CurrentProgressedTier)
                {
                    if (true == Ladder.IsLadderCompleted(m_eCurrentlySelectedTier) || playerRobotTier != m_eCurrentlySelectedTier)
                    {
                        m_eCurrentSelectedMode = eGameModes.FREESPARRING;
                    }
                    else
                    {
                        m_eCurrentSelectedMode = eGameModes.LADDER;
                    }
                }
                else
                {
                    if (playerRobotTier != m_eCurrentlySelectedTier)
                    {
                        //The greenhorn scenario
                        m_eCurrentSelectedMode = eGameModes.FREESPARRING;
                    }
                    else
                    {
                        m_eCurrentSelectedMode = eGameModes.TOURNAMENT;
                        // Only this branch sets SelectedTournamentFight, the numerator of the
                        // tournament bar in UpdateAllModeProgress.
                        Tournament.Instance.SelectedTournamentFight = Tournament.Instance.GetFightIndexAsPerPriority();
                    }
                }
            }
    }

    /// <summary>
    /// Every mode other than LADDER, tournament included, takes the arena name from the free
    /// sparring data for the selected tier.
    /// </summary>
    public string GetArenaName(eGameModes mode)
    {
        if (mode == eGameModes.LADDER)
        {
            return m_objLadderDataHandler[m_eCurrentlySelectedTier].GetArenaName();
        }
        else
        {
            return m_objFreeSparringDataHandler[m_eCurrentlySelectedTier].GetArenaName();
        }
    }

    public void HandleBackKey()
    {
        // Passes null for the third argument and routes every popup button tap to
        // CallbackExitConfirmation.
        ShowPopUpMessage(NotifyPopUp.NOTIFY_YES_NO, GetValueText("exit_confirmation_title"), GetValueText("exit_confirmation_txt"), null, CallbackExitConfirmation);
    }

    private void CallbackExitConfirmation(IUIObject obj)
    {
        // Buttons are matched by object name; a name not listed here leaves the popup open.
        // Application.Quit has no effect inside the Unity editor.
        switch (obj.name)
        {
            case "yes_button":
                Application.Quit();
                break;
            case "no_button":
            case "popup_close_btn":
                ClosePopUpMessage();
                break;
        }
    }
}
