/*
 * Runs the two-player setup wizard and the in-game overlays by switching cached UI panels on and
 * off and passing each choice to the shared _manager component. Setup moves through numbered
 * steps: home, names, nation, captains, crews, first planet, then tiles. chooseNext calls
 * togglePlayer, so each step is done by player 1 and then player 2 before the next step opens. In
 * game, ingameUI swaps the phase, cargo, crew, help and victory panels, and the ingameSelect
 * methods open description popups. ingameActions then applies the chosen crew or bonus through
 * _manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Public methods take integer codes whose meaning comes only from the if-chains inside them. A
/// code that matches no branch usually changes nothing, though several methods still play their
/// sound.
/// </summary>
public class _UImanager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start and read or written by almost every method. Any public method called
    /// before Start has run would hit a null reference.
    /// </summary>
    private _manager manager;
    /// <summary>
    /// Public so they can be set in the Inspector, but Start overwrites all five with the
    /// AudioSources it finds by object name.
    /// </summary>
    public AudioSource clipNext, clipClick, clipOk, clipCanon, clipMusic;
    /// <summary>
    /// Shown in the planetVisuel image by showPlanetHover; uiPlanetN is used for planet number N (1
    /// to 8).
    /// </summary>
    public Sprite uiPlanet1, uiPlanet2, uiPlanet3, uiPlanet4, uiPlanet5, uiPlanet6, uiPlanet7, uiPlanet8;
    /// <summary>
    /// Panels and controls for the setup screens, cached in Start. The Btn/Desc groups hold the
    /// three captain buttons and two description labels of each nation's captain screen.
    /// </summary>
    private GameObject uiBackground, uiHome, uiNames, uiPlayer, uiNation, uiNationNext, uiFRCaptain, uiFRCaptainNext, uiENGCaptain, uiENGCaptainNext, uiSPACaptain, uiSPACaptainNext, uiCaptainFRBtn1, uiCaptainFRBtn2, uiCaptainFRBtn3, uiCaptainFRDesc1, uiCaptainFRDesc2, uiCaptainENGBtn1, uiCaptainENGBtn2, uiCaptainENGBtn3, uiCaptainENGDesc1, uiCaptainENGDesc2, uiCaptainSPABtn1, uiCaptainSPABtn2, uiCaptainSPABtn3, uiCaptainSPADesc1, uiCaptainSPADesc2, uiCrews, uiCrewsNext, uiPlanet, uiPlanetNext;
    /// <summary>
    /// Public, but Start still replaces any Inspector value with the object found by name.
    /// </summary>
    public GameObject uiTiles;
    /// <summary>
    /// In-game popups and labels, plus the title labels that show the active player's name on each
    /// setup screen.
    /// </summary>
    private GameObject uiEndsetup, uiBonuscargo, uiPhase1, uiPhase2, uiPhase3, uiCaptainpopup, uiCaptainpopupTitle, uiCaptainpopupSubTitle, uiCrewpopup, uiCrewpopupTitle, uiCrewpopupSubTitle, uiBonuspopup, uiBonuspopupTitle, uiBonuspopupSubTitle, uiHelppopup, uiHelppopupTitle, uiHelppopupSubTitle, uiNewCrew, uiHelp, uiChoosenPlayer, uiNationTitle1, uiCaptainFRTitle1, uiCaptainENGTitle1, uiCaptainSPATitle1, uiCrewTitle1, uiPlanetTitle1, uiVictory, uiTilesTitle, uiTilesSubTitle;
    /// <summary>
    /// Filled in setup(3) from the two input fields during player 1's pass, with a fixed fallback
    /// name when a field is left empty.
    /// </summary>
    public string namePlayer1, namePlayer2;
    /// <summary>
    /// currentPlayer is only ever 1 or 2 and changes only in togglePlayer. currentCrews counts
    /// picks on the crew screen and is reset by setup(5). currentSelectedCrew holds a crew type
    /// from 1 to 6, or 0 for none. currentSelectedPlanet stays highlighted in showPlanetHover.
    /// </summary>
    private int currentPlayer, currentCrews = 0, currentSelectedCrew = 0, currentSelectedPlanet = 0;
    /// <summary>
    /// Set by chooseBonusCargo: 1 for the bonusCargoPepper button and 2 for bonusCargoVanilla.
    /// showBonuscargo always starts it at 1.
    /// </summary>
    public int currentSelectedSpice = 0;

    /// <summary>
    /// True while the pointer is over a popup (set by isOnPopup and isOffPopup). While it is true,
    /// hideCrewpopup and hideBonuspopup leave their popups open.
    /// </summary>
    private bool uiHoverPopup = false;

    /// <summary>
    /// Looks up every object by name before init hides any of them. GameObject.Find only returns
    /// active objects, so a panel hidden first could not be found here and would stay null.
    /// </summary>
    void Start() {
        // Takes the _manager component from the object named "_manager" or one of its children.
        manager = GameObject.Find("_manager").GetComponentInChildren<_manager>();
        clipNext = GameObject.Find("clipNext").GetComponent<AudioSource>();
        clipClick = GameObject.Find("clipClick").GetComponent<AudioSource>();
        clipOk = GameObject.Find("clipOk").GetComponent<AudioSource>();
        clipCanon = GameObject.Find("clipCanon").GetComponent<AudioSource>();
        clipMusic = GameObject.Find("clipMusic").GetComponent<AudioSource>();

        // The show and hide helpers check these fields for null, so a panel missing from the scene
        // is skipped instead of throwing an exception.
        uiBackground = GameObject.Find("uiBackground");
        uiHome = GameObject.Find("uiHome");
        uiNames = GameObject.Find("uiNames");
        uiPlayer = GameObject.Find("uiPlayer");
        uiNation = GameObject.Find("uiNation");
        uiNationNext = GameObject.Find("btnNationNext");
        uiFRCaptain = GameObject.Find("uiFRCaptain");
        uiFRCaptainNext = GameObject.Find("btnFRCaptainNext");
        uiENGCaptain = GameObject.Find("uiENGCaptain");
        uiENGCaptainNext = GameObject.Find("btnENGCaptainNext");
        uiSPACaptain = GameObject.Find("uiSPACaptain");
        uiSPACaptainNext = GameObject.Find("btnSPACaptainNext");
        uiCaptainFRBtn1 = GameObject.Find("btnFRCaptain1");
        uiCaptainFRBtn2 = GameObject.Find("btnFRCaptain2");
        uiCaptainFRBtn3 = GameObject.Find("btnFRCaptain3");
        uiCaptainFRDesc1 = GameObject.Find("captainFRDesc1");
        uiCaptainFRDesc2 = GameObject.Find("captainFRDesc2");
        uiCaptainENGBtn1 = GameObject.Find("btnENGCaptain1");
        uiCaptainENGBtn2 = GameObject.Find("btnENGCaptain2");
        uiCaptainENGBtn3 = GameObject.Find("btnENGCaptain3");
        uiCaptainENGDesc1 = GameObject.Find("captainENGDesc1");
        uiCaptainENGDesc2 = GameObject.Find("captainENGDesc2");
        uiCaptainSPABtn1 = GameObject.Find("btnSPACaptain1");
        uiCaptainSPABtn2 = GameObject.Find("btnSPACaptain2");
        uiCaptainSPABtn3 = GameObject.Find("btnSPACaptain3");
        uiCaptainSPADesc1 = GameObject.Find("captainSPADesc1");
        uiCaptainSPADesc2 = GameObject.Find("captainSPADesc2");
        // The scene names do not always match the field names: uiCrews is the object
        // "uiChooseCrews", and the Next fields are the btn...Next buttons.
        uiCrews = GameObject.Find("uiChooseCrews");
        uiCrewsNext = GameObject.Find("btnChooseCrewsNext");
        uiPlanet = GameObject.Find("uiPlanet");
        uiPlanetNext = GameObject.Find("btnPlanetNext");
        uiTiles = GameObject.Find("uiTiles");
        uiEndsetup = GameObject.Find("uiEndsetupPopup");
        uiBonuscargo = GameObject.Find("uiBonusCargoPopup");
        uiPhase1 = GameObject.Find("uiPhase1Popup");
        uiPhase2 = GameObject.Find("uiPhase2Popup");
        uiPhase3 = GameObject.Find("uiPhase3Popup");
        uiCaptainpopup = GameObject.Find("uiCaptainPopup");
        uiCaptainpopupTitle = GameObject.Find("captainpopupTitle");
        uiCaptainpopupSubTitle = GameObject.Find("captainpopupSubTitle");
        uiCrewpopup = GameObject.Find("uiCrewPopup");
        uiCrewpopupTitle = GameObject.Find("crewpopupTitle");
        uiCrewpopupSubTitle = GameObject.Find("crewpopupSubTitle");
        uiBonuspopup = GameObject.Find("uiBonusPopup");
        uiBonuspopupTitle = GameObject.Find("bonuspopupTitle");
        uiBonuspopupSubTitle = GameObject.Find("bonuspopupSubTitle");
        uiHelppopup = GameObject.Find("uiHelpPopup");
        uiHelppopupTitle = GameObject.Find("helppopupTitle");
        uiHelppopupSubTitle = GameObject.Find("helppopupSubTitle");
        uiNewCrew = GameObject.Find("uiNewCrewPopup");
        uiHelp = GameObject.Find("uiHelpScreen");
        uiChoosenPlayer = GameObject.Find("choosenPlayer");
        uiNationTitle1 = GameObject.Find("nationTitle1");
        uiCaptainFRTitle1 = GameObject.Find("captainFRTitle1");
        uiCaptainENGTitle1 = GameObject.Find("captainENGTitle1");
        uiCaptainSPATitle1 = GameObject.Find("captainSPATitle1");
        uiCrewTitle1 = GameObject.Find("crewTitle1");
        uiPlanetTitle1 = GameObject.Find("planetTitle1");
        uiVictory = GameObject.Find("uiVictory");
        uiTilesTitle = GameObject.Find("tilesTitle");
        uiTilesSubTitle = GameObject.Find("tilesSubTitle");

        // Called last, because init hides panels through the references cached above.
        init();
    }

    /// <summary>
    /// Resets the selection state and starts the music. It then clears the in-game overlays and
    /// opens the home screen. Being public, it can be called again to return to the home screen;
    /// currentCrews is not reset here and is reset when the crew screen opens.
    /// </summary>
    public void init() {
        currentPlayer = 1;
        currentSelectedCrew = 0;
        currentSelectedPlanet = 0;
        currentSelectedSpice = 0;
        uiHoverPopup = false;
        clipMusic.Play();
        // Code 0 hides every in-game overlay, including the background. setup(1) then turns the
        // background back on together with the home panel.
        ingameUI(0);
        setup(1);
    }

    /// <summary>
    /// Applies the action picked in a popup. Code 1 starts the game, code 2 uses the crew stored by
    /// ingameSelectCrew, and code 3 uses the bonus. Every call then closes the captain, crew and
    /// bonus popups.
    /// </summary>
    public void ingameActions(int tempAction) {
        // Reached through chooseNext(8) after both players have placed their tiles. It starts the
        // game in _manager, shows the player panel with the background, and resets the tile prompt
        // for exploring.
        if(tempAction == 1) {
            manager.initGame();
            ingameUI(6);
            uiTilesTitle.GetComponent<Text>().text = "EXPLORE \n THE HEAVENS";
            uiTilesSubTitle.GetComponent<Text>().text = "Turn the tile and place it on the map";
        }
        // Maps currentSelectedCrew to a _manager ability: 1 banker, 2 cook, 3 helmsman, 4 first
        // mate, 5 governor, 6 gunner. With 0 (nothing picked since init) no ability is used.
        if (tempAction == 2) {
            if (currentSelectedCrew == 1) {
                manager.useBanker();
            }
            if (currentSelectedCrew == 2) {
                manager.useCook();
            }
            if(currentSelectedCrew == 3) {
                manager.useHelmsman();
            }
            if(currentSelectedCrew == 4) {
                manager.useFirstmate();
            }
            if(currentSelectedCrew == 5) {
                manager.useGovernor();
            }
            if(currentSelectedCrew == 6) {
                manager.useGunner();
            }
        }
        if (tempAction == 3) {
            manager.useBonus();
        }
        // The hover flag is cleared first because hideCrewpopup and hideBonuspopup do nothing
        // while it is true. Otherwise a popup under the pointer would stay open after its action
        // was used.
        uiHoverPopup = false; hideCaptainpopup(); hideCrewpopup(); hideBonuspopup();
    }

    /// <summary>
    /// Shows the popup for the current captain. With currentCapt 3 the index is 3 - 3 = 0, with 2
    /// it is 1, and with 1 it is 2. The &gt;= 1 guard keeps the index at or below 2 and skips the
    /// popup once no captain is left.
    /// </summary>
    public void ingameSelectCaptain() {
        if (manager.currentCapt >= 1) {
            showCaptainpopup(manager.currentCaptOrder[3 - manager.currentCapt]);
        }
        hideCrewpopup();
        hideBonuspopup();
        clipClick.Play();
    }

    /// <summary>
    /// Stores the button and the crew type, so a later ingameActions(2) knows which ability to use.
    /// The popup itself only opens while showCrewpopup's conditions hold.
    /// </summary>
    public void ingameSelectCrew(int tempType, GameObject tempBtn) {
        showCrewpopup(tempType);
        manager.crewSelected = tempBtn;
        currentSelectedCrew = tempType;
        clipClick.Play();
    }

    /// <summary>
    /// Ignored while manager.bonusBoatsToggle is set, and no click sound plays then either.
    /// </summary>
    public void ingameSelectBonus(int tempType, GameObject tempBtn) {
        if (!manager.bonusBoatsToggle) {
            showBonuspopup(tempType);
            manager.bonusSelected = tempBtn;
            clipClick.Play();
        }
    }

    /// <summary>
    /// The help text comes from the tempType ranges in showHelppopup. The click sound plays even
    /// when that popup is not allowed to open.
    /// </summary>
    public void ingameSelectHelp(int tempType) {
        showHelppopup(tempType);
        clipClick.Play();
    }

    /// <summary>
    /// Each code hides every other in-game overlay and shows one of them, so only one is visible at
    /// a time. Code 3 also starts resource collection in _manager.
    /// </summary>
    public void ingameUI(int tempAction) {
        //Hide many UI
        if(tempAction == 0) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hideBonuscargo();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Endsetup
        if (tempAction == 1) {
            // Code 1 is the only code here, apart from code 6, that turns the background on.
            showBackground();
            hidePlayer();
            showEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Phase1
        if (tempAction == 2) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            showPhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Phase2
        if (tempAction == 3) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            showPhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();

            // Runs on every entry into phase 2, after the phase panel is shown. Calling
            // ingameUI(3) twice therefore clears and collects twice.
            manager.clearPossibilities();
            manager.collectRessources();
        }
        //Show Phase3
        if (tempAction == 4) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            showPhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Bonuscargo
        if (tempAction == 5) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            showBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Player
        if (tempAction == 6) {
            // Code 6 shows the background and the player panel, and is the state ingameActions(1)
            // opens when the game starts.
            showBackground();
            showPlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show New Crew
        if (tempAction == 7) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            showNewCrew();
            hideHelp();
            hideVictory();
        }
        //Show Help
        if (tempAction == 8) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            showHelp();
            hideVictory();
        }
        //Show Victory
        if (tempAction == 9) {
            hideBackground();
            hidePlayer();
            hideEndsetup();
            hidePhase1();
            hidePhase2();
            hidePhase3();
            hideBonuscargo();
            hideCaptainpopup();
            hideCrewpopup();
            hideBonuspopup();
            hideHelppopup();
            hideNewCrew();
            hideHelp();
            showVictory();
        }
        // Plays for every call, including codes that match no branch.
        clipNext.Play();
    }

    /// <summary>
    /// Opens setup screen tempAction (0 hides all, 1 home, 2 names, 3 nation, 4 captains, 5 crews,
    /// 6 planet, 7 tile placement, 8 tiles panel). Afterwards it writes the active player's name
    /// into every screen title, and from code 7 on it loads that player's captains into _manager.
    /// </summary>
    public void setup(int tempAction) {
        //Hide many UI
        if (tempAction == 0) {
            hideBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            hideTiles();
        }
        //Show Home
        if (tempAction == 1) {
            showBackground();
            showHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            hideTiles();
        }
        //Show Names
        if (tempAction == 2) {
            showBackground();
            hideHome();
            showNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            hideTiles();
        }
        //Show Nation
        if (tempAction == 3) {
            // Names are read only on player 1's pass. The names panel is still active at this
            // point, because it is hidden just below, so Find can still reach the input fields.
            if(currentPlayer == 1) {
                namePlayer1 = GameObject.Find("inputPlayer1").GetComponent<InputField>().text;
                namePlayer2 = GameObject.Find("inputPlayer2").GetComponent<InputField>().text;
                // An empty input field falls back to a fixed default name, so each player always
                // has a label to show.
                if (namePlayer1 == string.Empty) {
                    namePlayer1 = "Bender Rodriguez";
                }
                if (namePlayer2 == string.Empty) {
                    namePlayer2 = "Rick Sanchez";
                }
            }

            showBackground();
            hideHome();
            hideNames();
            hidePlayer();
            showNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            hideTiles();
            
            // Preselects a nation so Next can be pressed at once. Player 1 gets nation 2. Player 2
            // gets nation 2 if player 1 took nation 1, and otherwise nation 1, so player 1's
            // nation is never preselected for player 2.
            if (currentPlayer == 1) {
                chooseNation(2);
            }
            else {
                if (manager.n1Nation == 1) {
                    chooseNation(2);
                }
                if (manager.n1Nation == 2) {
                    chooseNation(1);
                }
                if (manager.n1Nation == 3) {
                    chooseNation(1);
                }
            }
        }
        //Show captains
        if (tempAction == 4) {
            showBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            // Shows only the captain panel that matches the current player's nation (1, 2 or 3).
            // The show method also disables that panel's Next button until three captains have
            // been picked.
            if(manager.getCurrentNation(currentPlayer) == 1) {
                showFRCaptain();
            }
            else {
                hideFRCaptain();
            }
            if (manager.getCurrentNation(currentPlayer) == 2) {
                showENGCaptain();
            }
            else {
                hideENGCaptain();
            }
            if (manager.getCurrentNation(currentPlayer) == 3) {
                showSPACaptain();
            }
            else {
                hideSPACaptain();
            }
            hideCrews();
            hidePlanet();
            hideTiles();
        }
        //Show Crews
        if (tempAction == 5) {
            showBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            showCrews();
            hidePlanet();
            hideTiles();

            // The counter restarts for each player, because setup(5) runs once per player. The
            // title starts at "(0/5)".
            currentCrews = 0;
            GameObject.Find("crewTitle2").GetComponent<Text>().text = "CHOOSE YOUR CREW (" + currentCrews + "/5):";
         }
        //Show Planet
        if (tempAction == 6) {
            showBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            showPlanet();
            hideTiles();
        }
        //Show Tiles
        if (tempAction == 7) {
            // Code 7 hides even the tiles panel. It sets up the game variables and then the tiles
            // in _manager, and changes the prompt to placing the mobilization planet.
            hideBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            hideTiles();

            manager.initGameVariables();
            manager.initTiles();
            uiTilesTitle.GetComponent<Text>().text = "PLACE YOUR \n MOBILIZATION PLANET";
            uiTilesSubTitle.GetComponent<Text>().text = "Turn the tile and place it on the map";
        }
        //Show Ingame UI
        if (tempAction == 8) {
            // Code 8 is the only code that shows uiTiles, and it plays no clipNext (see the end of
            // this method).
            hideBackground();
            hideHome();
            hideNames();
            hidePlayer();
            hideNation();
            hideFRCaptain();
            hideENGCaptain();
            hideSPACaptain();
            hideCrews();
            hidePlanet();
            showTiles();
        }

        //Player label setting
        if (currentPlayer == 1) {
            uiNationTitle1.GetComponent<Text>().text = namePlayer1;
            uiCaptainFRTitle1.GetComponent<Text>().text = namePlayer1;
            uiCaptainENGTitle1.GetComponent<Text>().text = namePlayer1;
            uiCaptainSPATitle1.GetComponent<Text>().text = namePlayer1;
            uiCrewTitle1.GetComponent<Text>().text = namePlayer1;
            uiPlanetTitle1.GetComponent<Text>().text = namePlayer1;
            // From code 7 on, the current player's captain order and captain count are copied into
            // the manager fields that ingameSelectCaptain and showCrewpopup read. The portrait is
            // then refreshed to match.
            if (tempAction >= 7) {
                manager.currentCaptOrder = manager.n1CaptOrder;
                manager.currentCapt = manager.n1Capt;
                manager.assignCaptainPortrait();
            }
        }
        else {
            uiNationTitle1.GetComponent<Text>().text = namePlayer2;
            uiCaptainFRTitle1.GetComponent<Text>().text = namePlayer2;
            uiCaptainENGTitle1.GetComponent<Text>().text = namePlayer2;
            uiCaptainSPATitle1.GetComponent<Text>().text = namePlayer2;
            uiCrewTitle1.GetComponent<Text>().text = namePlayer2;
            uiPlanetTitle1.GetComponent<Text>().text = namePlayer2;
            if (tempAction >= 7) {
                manager.currentCaptOrder = manager.n2CaptOrder;
                manager.currentCapt = manager.n2Capt;
                manager.assignCaptainPortrait();
            }
        }
        
        // Code 8 stays silent. Every other code, including unknown ones, plays clipNext.
        if (tempAction != 8) {
            clipNext.Play();
        }
    }

    /// <summary>
    /// Enables the Next button of one setup screen: 3 nation, 4 all three captain panels, 5 crews,
    /// 6 planet. Other values do nothing.
    /// </summary>
    public void showBtnNext(int tempScreen) {
        if(tempScreen == 3) {
            uiNationNext.GetComponent<Button>().interactable = true;
        }
        if (tempScreen == 4) {
            uiFRCaptainNext.GetComponent<Button>().interactable = true;
            uiENGCaptainNext.GetComponent<Button>().interactable = true;
            uiSPACaptainNext.GetComponent<Button>().interactable = true;
        }
        if (tempScreen == 5) {
            uiCrewsNext.GetComponent<Button>().interactable = true;
        }
        if (tempScreen == 6) {
            uiPlanetNext.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Disables the first Button found on tempBtn or its children.
    /// </summary>
    public void unselect(GameObject tempBtn) {
        tempBtn.GetComponentInChildren<Button>().interactable = false;
    }

    /// <summary>
    /// Advances from setup screen tempScreen. For screens 3 to 6, togglePlayer runs first. If the
    /// new player is 2, the same screen opens again for player 2. If it is back to 1, both players
    /// are done and the next screen opens.
    /// </summary>
    public void chooseNext(int tempScreen) {
        if(tempScreen == 3) {
            togglePlayer();
            if (currentPlayer == 1) {
                setup(4);
            }
            else {
                setup(3);
                // Runs after setup(3) has shown the nation panel for player 2, so Find can reach
                // the toggles. Player 2 cannot pick player 1's nation; setup(3) has already moved
                // the preselection off it.
                if (manager.n1Nation == 1) {
                    GameObject.Find("nationBtnFR").GetComponent<Toggle>().interactable = false;
                }
                if (manager.n1Nation == 2) {
                    GameObject.Find("nationBtnENG").GetComponent<Toggle>().interactable = false;
                }
                if (manager.n1Nation == 3) {
                    GameObject.Find("nationBtnSPA").GetComponent<Toggle>().interactable = false;
                }
            }
        }
        if (tempScreen == 4) {
            togglePlayer();
            if (currentPlayer == 1) {
                setup(5);
            }
            else {
                setup(4);
            }
        }
        if (tempScreen == 5) {
            togglePlayer();
            if (currentPlayer == 1) {
                setup(6);
            }
            else {
                setup(5);
            }
        }
        if (tempScreen == 6) {
            togglePlayer();
            if (currentPlayer == 1) {
                setup(7);
            }
            else {
                // Player 1's planet button is disabled while the planet panel is still active from
                // player 1's pass, so Find still works. setup(6) then reopens the panel for player
                // 2.
                if (manager.n1FirstPla == 1) {
                    GameObject.Find("btnPlanet1").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 2) {
                    GameObject.Find("btnPlanet2").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 3) {
                    GameObject.Find("btnPlanet3").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 4) {
                    GameObject.Find("btnPlanet4").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 5) {
                    GameObject.Find("btnPlanet5").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 6) {
                    GameObject.Find("btnPlanet6").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 7) {
                    GameObject.Find("btnPlanet7").GetComponent<Button>().interactable = false;
                }
                if (manager.n1FirstPla == 8) {
                    GameObject.Find("btnPlanet8").GetComponent<Button>().interactable = false;
                }
                setup(6);
            }
        }
        // Screen 7 only switches players; the screen change is left to the caller.
        if (tempScreen == 7) {
            togglePlayer();
        }
        // Switches players and starts the game. No clipOk plays here, and ingameUI(6) inside
        // ingameActions plays clipNext instead.
        if (tempScreen == 8) {
            togglePlayer();
            ingameActions(1);
        }
        // Screen 9 hands control to _manager.nextAction without switching players and without a
        // sound.
        if(tempScreen == 9) {
            manager.nextAction();
        }
        if (tempScreen != 9 && tempScreen != 8) {
            clipOk.Play();
        }
    }

    /// <summary>
    /// Records the nation in _manager, dims all three nation buttons to alpha 200, and raises the
    /// chosen one to full alpha. It then enables Next, so any pick, including setup(3)'s
    /// preselection, allows going on.
    /// </summary>
    public void chooseNation(int tempNation) {
        manager.defineNation(currentPlayer, tempNation);

        GameObject.Find("nationBtnFR").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("nationBtnENG").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("nationBtnSPA").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 200);

        if (tempNation == 1) {
            GameObject.Find("nationBtnFR").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempNation == 2) {
            GameObject.Find("nationBtnENG").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempNation == 3) {
            GameObject.Find("nationBtnSPA").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
        showBtnNext(3);
        clipOk.Play();
    }

    /// <summary>
    /// Each click raises the current player's captain count and writes that count on the clicked
    /// captain. For example, a third click on captain 5 writes "3" on captainENGnum2 and enables
    /// Next. defineCaptains receives the player and the captain number after the labels are
    /// updated.
    /// </summary>
    public void chooseCaptain(int tempCapt) {  
        if (currentPlayer == 1) {
            manager.n1Capt++;
            if(tempCapt == 1) {
                GameObject.Find("captainFRnum1").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            if (tempCapt == 2) {
                GameObject.Find("captainFRnum2").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            if (tempCapt == 3) {
                GameObject.Find("captainFRnum3").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            if (tempCapt == 4) {
                GameObject.Find("captainENGnum1").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            if (tempCapt == 5) {
                GameObject.Find("captainENGnum2").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            if (tempCapt == 6) {
                GameObject.Find("captainENGnum3").GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            // Codes 7 to 9 map to captainSPAnum1 to 3; for example, 8 - 6 = 2 gives
            // captainSPAnum2.
            if (tempCapt >= 7) {
                GameObject.Find("captainSPAnum" + (tempCapt - 6)).GetComponentInChildren<Text>().text = manager.n1Capt.ToString();
            }
            // Next is enabled from the third pick on, matching the three captains that
            // ingameSelectCaptain indexes from 0 to 2.
            if (manager.n1Capt >= 3){
                showBtnNext(4);
            }
        }
        else {
            manager.n2Capt++;
            if (tempCapt == 1) {
                GameObject.Find("captainFRnum1").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt == 2) {
                GameObject.Find("captainFRnum2").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt == 3) {
                GameObject.Find("captainFRnum3").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt == 4) {
                GameObject.Find("captainENGnum1").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt == 5) {
                GameObject.Find("captainENGnum2").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt == 6) {
                GameObject.Find("captainENGnum3").GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if (tempCapt >= 7) {
                GameObject.Find("captainSPAnum" + (tempCapt - 6)).GetComponentInChildren<Text>().text = manager.n2Capt.ToString();
            }
            if(manager.n2Capt >= 3) {
                showBtnNext(4);
            }
        }
        manager.defineCaptains(currentPlayer, tempCapt);
        clipOk.Play();
    }

    /// <summary>
    /// Disables each crew button once the current player holds its limit of that crew: 2 of type 1,
    /// 3 of type 2, 2 of type 3, 2 of type 4, 4 of type 5 and 3 of type 6. Buttons already disabled
    /// stay disabled, because nothing here sets them back to interactable.
    /// </summary>
    public void checkCrewsAvailable() {
        if(currentPlayer == 1) {
            if (manager.n1C1 >= 2) {
                GameObject.Find("btnChooseCrew1").GetComponent<Button>().interactable = false;
            }
            if (manager.n1C2 >= 3) {
                GameObject.Find("btnChooseCrew2").GetComponent<Button>().interactable = false;
            }
            if (manager.n1C3 >= 2) {
                GameObject.Find("btnChooseCrew3").GetComponent<Button>().interactable = false;
            }
            if (manager.n1C4 >= 2) {
                GameObject.Find("btnChooseCrew4").GetComponent<Button>().interactable = false;
            }
            if (manager.n1C5 >= 4) {
                GameObject.Find("btnChooseCrew5").GetComponent<Button>().interactable = false;
            }
            if (manager.n1C6 >= 3) {
                GameObject.Find("btnChooseCrew6").GetComponent<Button>().interactable = false;
            }
        }
        else {
            if (manager.n2C1 >= 2) {
                GameObject.Find("btnChooseCrew1").GetComponent<Button>().interactable = false;
            }
            if (manager.n2C2 >= 3) {
                GameObject.Find("btnChooseCrew2").GetComponent<Button>().interactable = false;
            }
            if (manager.n2C3 >= 2) {
                GameObject.Find("btnChooseCrew3").GetComponent<Button>().interactable = false;
            }
            if (manager.n2C4 >= 2) {
                GameObject.Find("btnChooseCrew4").GetComponent<Button>().interactable = false;
            }
            if (manager.n2C5 >= 4) {
                GameObject.Find("btnChooseCrew5").GetComponent<Button>().interactable = false;
            }
            if (manager.n2C6 >= 3) {
                GameObject.Find("btnChooseCrew6").GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// collectCrew runs before checkCrewsAvailable so the limits are checked against the updated
    /// counts. The counter and title then show the pick, for example "(3/5)" after the third.
    /// </summary>
    public void chooseCrews(int tempCrew) {
        manager.collectCrew(currentPlayer, tempCrew);
        checkCrewsAvailable();
        currentCrews++;
        GameObject.Find("crewTitle2").GetComponent<Text>().text = "CHOOSE YOUR CREW (" + currentCrews + "/5):";
        // After the fifth pick all six buttons are locked and Next is enabled. showCrews unlocks
        // them again for the other player.
        if (currentCrews >= 5) {
            GameObject.Find("btnChooseCrew1").GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew2").GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew3").GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew4").GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew5").GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew6").GetComponent<Button>().interactable = false;
            showBtnNext(5);
        }
        clipOk.Play();
    }

    /// <summary>
    /// currentSelectedPlanet is set before showPlanetHover runs, so the chosen planet keeps its
    /// highlight during later hovers.
    /// </summary>
    public void choosePlanet(int tempPlanet) {
        currentSelectedPlanet = tempPlanet;
        manager.defineFirstPlanet(currentPlayer, tempPlanet);
        showPlanetHover(tempPlanet);
        showBtnNext(6);
        clipOk.Play();
    }

    /// <summary>
    /// Dims both cargo buttons to grey (111, alpha 111) and lights the chosen one. Any value other
    /// than 1 or 2 leaves both dimmed but is still stored.
    /// </summary>
    public void chooseBonusCargo(int tempSpice) {
        currentSelectedSpice = tempSpice;
        GameObject.Find("bonusCargoPepper").GetComponentInChildren<Image>().color = new Color32(111, 111, 111, 111);
        GameObject.Find("bonusCargoVanilla").GetComponentInChildren<Image>().color = new Color32(111, 111, 111, 111);
        if (tempSpice == 1) {
            GameObject.Find("bonusCargoPepper").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempSpice == 2) {
            GameObject.Find("bonusCargoVanilla").GetComponentInChildren<Image>().color = new Color32(255, 255, 255, 255);
        }
        clipOk.Play();
    }

    //UI Display
    public void togglePlayer() {
        if(currentPlayer == 1) {
            uiChoosenPlayer.GetComponent<Text>().text = namePlayer2;
            currentPlayer = 2;
        }
        else {
            uiChoosenPlayer.GetComponent<Text>().text = namePlayer1;
            currentPlayer = 1;
        }
    }
    /// <summary>
    /// Each show/hide helper only switches its panel's active state, and does nothing when the
    /// panel was not found in Start.
    /// </summary>
    public void showBackground() {
        if(uiBackground != null) {
            uiBackground.SetActive(true);
        }
    }
    public void hideBackground() {
        if (uiBackground != null) {
            uiBackground.SetActive(false);
        }
    }
    public void showHome() {
        if (uiHome != null) {
            uiHome.SetActive(true);
        }
    }
    public void hideHome() {
        if (uiHome != null) {
            uiHome.SetActive(false);
        }
    }
    public void showNames() {
        if (uiNames != null) {
            uiNames.SetActive(true);
        }
    }
    public void hideNames() {
        if (uiNames != null) {
            uiNames.SetActive(false);
        }
    }
    public void showNation() {
        if (uiNation != null) {
            uiNation.SetActive(true);
        }
    }
    public void hideNation() {
        if (uiNation != null) {
            uiNation.SetActive(false);
        }
    }
    public void showPlayer() {
        if(uiPlayer != null) {
            uiPlayer.SetActive(true);
        }
    }
    public void hidePlayer() {
        if (uiPlayer != null) {
            uiPlayer.SetActive(false);
        }
    }
    /// <summary>
    /// Besides activating the panel, it locks Next until chooseCaptain reaches three picks. It also
    /// highlights captain 1, which plays a click sound through showCaptainHover.
    /// </summary>
    public void showFRCaptain() {
        if (uiFRCaptain != null) {
            uiFRCaptain.SetActive(true);
            uiFRCaptainNext.GetComponent<Button>().interactable = false;
            showCaptainHover(1);
        }
    }
    public void hideFRCaptain() {
        if (uiFRCaptain != null) {
            uiFRCaptain.SetActive(false);
        }
    }
    public void showENGCaptain() {
        if (uiENGCaptain != null) {
            uiENGCaptain.SetActive(true);
            uiENGCaptainNext.GetComponent<Button>().interactable = false;
            showCaptainHover(4);
        }
    }
    public void hideENGCaptain() {
        if (uiENGCaptain != null) {
            uiENGCaptain.SetActive(false);
        }
    }
    public void showSPACaptain() {
        if (uiSPACaptain != null) {
            uiSPACaptain.SetActive(true);
            uiSPACaptainNext.GetComponent<Button>().interactable = false;
            showCaptainHover(7);
        }
    }
    public void hideSPACaptain() {
        if (uiSPACaptain != null) {
            uiSPACaptain.SetActive(false);
        }
    }
    /// <summary>
    /// Prepares the crew screen for a new player: it unlocks all six crew buttons, resets their
    /// count labels to "0", and shows crew 1's description. The panel is activated first so Find
    /// can reach the buttons.
    /// </summary>
    public void showCrews() {
        if (uiCrews != null) {
            uiCrews.SetActive(true);
            uiCrewsNext.GetComponent<Button>().interactable = false;
            GameObject.Find("btnChooseCrew1").GetComponent<Button>().interactable = true;
            GameObject.Find("btnChooseCrew2").GetComponent<Button>().interactable = true;
            GameObject.Find("btnChooseCrew3").GetComponent<Button>().interactable = true;
            GameObject.Find("btnChooseCrew4").GetComponent<Button>().interactable = true;
            GameObject.Find("btnChooseCrew5").GetComponent<Button>().interactable = true;
            GameObject.Find("btnChooseCrew6").GetComponent<Button>().interactable = true;
            GameObject.Find("crewNum1").GetComponentInChildren<Text>().text = "0";
            GameObject.Find("crewNum2").GetComponentInChildren<Text>().text = "0";
            GameObject.Find("crewNum3").GetComponentInChildren<Text>().text = "0";
            GameObject.Find("crewNum4").GetComponentInChildren<Text>().text = "0";
            GameObject.Find("crewNum5").GetComponentInChildren<Text>().text = "0";
            GameObject.Find("crewNum6").GetComponentInChildren<Text>().text = "0";
            showCrewHover(1);
        }
    }
    public void hideCrews() {
        if (uiCrews != null) {
            uiCrews.SetActive(false);
        }
    }
    /// <summary>
    /// Preselects a planet so Next is enabled at once. Player 1 gets planet 1. Player 2 gets planet
    /// 2 if player 1 took planet 1, and otherwise planet 1.
    /// </summary>
    public void showPlanet() {
        if (uiPlanet != null) {
            uiPlanet.SetActive(true);
            if (currentPlayer == 1) {
                choosePlanet(1);
            }
            else {
                if(manager.n1FirstPla == 1) {
                    choosePlanet(2);
                }
                else {
                    choosePlanet(1);
                }            
            }
        }
    }
    public void hidePlanet() {
        if (uiPlanet != null) {
            uiPlanet.SetActive(false);
        }
    }
    public void showTiles() {
        if (uiTiles != null) {
            uiTiles.SetActive(true);
        }
    }
    public void hideTiles() {
        if (uiTiles != null) {
            uiTiles.SetActive(false);
        }
    }
    public void showEndsetup() {
        if (uiEndsetup != null) {
            uiEndsetup.SetActive(true);
        }
    }
    public void hideEndsetup() {
        if (uiEndsetup != null) {
            uiEndsetup.SetActive(false);
        }
    }
    /// <summary>
    /// Activating the cargo panel always resets the choice to 1.
    /// </summary>
    public void showBonuscargo() {
        if (uiBonuscargo != null) {
            uiBonuscargo.SetActive(true);
            chooseBonusCargo(1);
        }
    }
    public void hideBonuscargo() {
        if (uiBonuscargo != null) {
            uiBonuscargo.SetActive(false);
        }
    }
    public void showPhase1() {
        if (uiPhase1 != null) {
            uiPhase1.SetActive(true);
        }
    }
    public void hidePhase1() {
        if (uiPhase1 != null) {
            uiPhase1.SetActive(false);
        }
    }
    public void showPhase2() {
        if (uiPhase2 != null) {
            uiPhase2.SetActive(true);
        }
    }
    public void hidePhase2() {
        if (uiPhase2 != null) {
            uiPhase2.SetActive(false);
        }
    }
    public void showPhase3() {
        if (uiPhase3 != null) {
            uiPhase3.SetActive(true);
        }
    }
    public void hidePhase3() {
        if (uiPhase3 != null) {
            uiPhase3.SetActive(false);
        }
    }
    /// <summary>
    /// Dims all nine captain buttons to alpha 200, then writes the name and ability of captain
    /// tempType into its nation's description labels and lights its button. Codes 1 to 3 use the
    /// first nation's labels, 4 to 6 the second's and 7 to 9 the third's.
    /// </summary>
    public void showCaptainHover(int tempType) {
        uiCaptainFRBtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainFRBtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainFRBtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainENGBtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainENGBtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainENGBtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainSPABtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainSPABtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        uiCaptainSPABtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 200);

        if (tempType == 1) {
            uiCaptainFRDesc1.GetComponent<Text>().text = "Mathurin Hubac";
            uiCaptainFRDesc2.GetComponent<Text>().text = "Increase the movement of his Galleon from 2 spaces for this turn";
            uiCaptainFRBtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 2) {
            uiCaptainFRDesc1.GetComponent<Text>().text = "Victorine de la Chesnaye";
            uiCaptainFRDesc2.GetComponent<Text>().text = "Move instantly her Galleon to a planet of her commandment";
            uiCaptainFRBtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 3) {
            uiCaptainFRDesc1.GetComponent<Text>().text = "Cosme Castel d'Oléron";
            uiCaptainFRDesc2.GetComponent<Text>().text = "Make the Fortresses of his Nation invincible to enemy attacks for 1 turn (doesn't work yet)";
            uiCaptainFRBtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 4) {
            uiCaptainENGDesc1.GetComponent<Text>().text = "Elizabeth Fairborne";
            uiCaptainENGDesc2.GetComponent<Text>().text = "Increase the attack range of her Galleon of 1 space for the next attack";
            uiCaptainENGBtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 5) {
            uiCaptainENGDesc1.GetComponent<Text>().text = "Peter Byng";
            uiCaptainENGDesc2.GetComponent<Text>().text = "Discard a Crew card from his enemy's hand (doesn't work yet)";
            uiCaptainENGBtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 6) {
            uiCaptainENGDesc1.GetComponent<Text>().text = "Cicely Blake";
            uiCaptainENGDesc2.GetComponent<Text>().text = "Freeze the move of an enemy Ship situated 3 spaces or less away, for 1 turn (doesn't work yet)";
            uiCaptainENGBtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 7) {
            uiCaptainSPADesc1.GetComponent<Text>().text = "Catalina de Guzman";
            uiCaptainSPADesc2.GetComponent<Text>().text = "Augmente de 1 le nombre d’Épices collectées par les Planètes de sa Nation \npossédant une Forteresse, lors de la prochaine Phase de Collecte";
            uiCaptainSPABtn1.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 8) {
            uiCaptainSPADesc1.GetComponent<Text>().text = "Anibal Pargo";
            uiCaptainSPADesc2.GetComponent<Text>().text = "Convertit 1 Épice en sa possession pour 1 Épice opposée";
            uiCaptainSPABtn2.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 9) {
            uiCaptainSPADesc1.GetComponent<Text>().text = "Isabel da Silva";
            uiCaptainSPADesc2.GetComponent<Text>().text = "Combiné à un Bonus Vents Stellaires, permet de déplacer le Vaisseau de son choix jusqu’à 3 cases";
            uiCaptainSPABtn3.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        clipClick.Play();
    }
    /// <summary>
    /// Works like showCrewHover but uses the btnNewCrew buttons and newcrewDesc labels of the
    /// new-crew popup. That popup must be active for Find to reach them.
    /// </summary>
    public void showNewCrewHover(int tempType) {
        GameObject.Find("btnNewCrew1").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("btnNewCrew2").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("btnNewCrew3").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("btnNewCrew4").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("btnNewCrew5").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
        GameObject.Find("btnNewCrew6").GetComponent<Image>().color = new Color32(255, 255, 255, 200);

        if (tempType == 1) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "Louise van der Mark";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "Trade 1 Spice tokens in exchange for 1 Spice token of the second type (doesn't work yet)";
            GameObject.Find("btnNewCrew1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 2) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "François Vatel";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "During the next Collection Phase, increase by 1 the number of Bonus collected by the Galleon";
            GameObject.Find("btnNewCrew2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 3) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "João de Mascarenhas";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "Defend the Galleon from the next enemy attack";
            GameObject.Find("btnNewCrew3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 4) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "Floris Van de Velde";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "The Galleon can't be moved by an enemy for 1 turn (doesn't work yet)";
            GameObject.Find("btnNewCrew4").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 5) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "John Pullings";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "Allow to use the Captain's ability";
            GameObject.Find("btnNewCrew5").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 6) {
            GameObject.Find("newcrewDesc1").GetComponent<Text>().text = "Jeanne de Granville";
            GameObject.Find("newcrewDesc2").GetComponent<Text>().text = "Destroy an enemy Ship or Fortress with an attack range of 1 space";
            GameObject.Find("btnNewCrew6").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        clipClick.Play();
    }

    /// <summary>
    /// Dims the six crew buttons to alpha 200, then shows crew tempType's name and ability and
    /// lights its button. Unknown codes leave everything dimmed with the old text.
    /// </summary>
    public void showCrewHover(int tempType) {
            GameObject.Find("btnChooseCrew1").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
            GameObject.Find("btnChooseCrew2").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
            GameObject.Find("btnChooseCrew3").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
            GameObject.Find("btnChooseCrew4").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
            GameObject.Find("btnChooseCrew5").GetComponent<Image>().color = new Color32(255, 255, 255, 200);
            GameObject.Find("btnChooseCrew6").GetComponent<Image>().color = new Color32(255, 255, 255, 200);

        if (tempType == 1) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "Louise van der Mark";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "Trade 1 Spice tokens in exchange for 1 Spice token of the second type (doesn't work yet)";
            GameObject.Find("btnChooseCrew1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 2) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "Matteo Barbarigo";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "During the next Collection Phase, increase by 1 the number of Bonus collected by the Galleon";
            GameObject.Find("btnChooseCrew2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 3) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "João de Mascarenhas";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "Defend the Galleon from the next enemy attack";
            GameObject.Find("btnChooseCrew3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 4) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "Floris Van de Velde";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "The Galleon can't be moved by an enemy for 1 turn (doesn't work yet)";
            GameObject.Find("btnChooseCrew4").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 5) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "John Pullings";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "Allow to use the Captain's ability";
            GameObject.Find("btnChooseCrew5").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (tempType == 6) {
            GameObject.Find("crewDesc1").GetComponent<Text>().text = "Jeanne de Granville";
            GameObject.Find("crewDesc2").GetComponent<Text>().text = "Destroy an enemy Ship or Fortress with an attack range of 1 space";
            GameObject.Find("btnChooseCrew6").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        clipClick.Play();
    }

    /// <summary>
    /// Greys every planet button except the selected one. It then lights and describes both
    /// tempType and the selected planet. When both blocks run, the higher-numbered one sets the
    /// text and sprite: hovering 3 with 5 selected shows planet 5's details, while hovering 7 with
    /// 5 selected shows planet 7's.
    /// </summary>
    public void showPlanetHover(int tempType) {
        //Reset
        if(currentSelectedPlanet != 1) {
            GameObject.Find("btnPlanet1").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 2) {
            GameObject.Find("btnPlanet2").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 3) {
            GameObject.Find("btnPlanet3").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 4) {
            GameObject.Find("btnPlanet4").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 5) {
            GameObject.Find("btnPlanet5").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 6) {
            GameObject.Find("btnPlanet6").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 7) {
            GameObject.Find("btnPlanet7").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }
        if (currentSelectedPlanet != 8) {
            GameObject.Find("btnPlanet8").GetComponent<Image>().color = new Color32(175, 175, 175, 200);
        }

        if (tempType == 1 || currentSelectedPlanet == 1) {
            //Change text
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Demodamas";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Piper Stellis per turn";
            GameObject.Find("btnPlanet1").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            //Change image
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet1;
        }
        if (tempType == 2 || currentSelectedPlanet == 2) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Patrocles";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Piper Stellis per turn";
            GameObject.Find("btnPlanet2").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet2;
        }
        if (tempType == 3 || currentSelectedPlanet == 3) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Apollas";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Vanilla Caelum per turn";
            GameObject.Find("btnPlanet3").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet3;
        }
        if (tempType == 4 || currentSelectedPlanet == 4) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Hypparchus";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Piper Stellis per turn";
            GameObject.Find("btnPlanet4").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet4;
        }
        if (tempType == 5 || currentSelectedPlanet == 5) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Pytheas";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Piper Stellis per turn";
            GameObject.Find("btnPlanet5").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet5;
        }
        if (tempType == 6 || currentSelectedPlanet == 6) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Eratosthenes";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Vanilla Caelum per turn";
            GameObject.Find("btnPlanet6").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet6;
        }
        if (tempType == 7 || currentSelectedPlanet == 7) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Posidonus";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Piper Stellis per turn";
            GameObject.Find("btnPlanet7").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet7;
        }
        if (tempType == 8 || currentSelectedPlanet == 8) {
            GameObject.Find("planetDesc1").GetComponent<Text>().text = "Hecataeus of Miletus";
            GameObject.Find("planetDesc2").GetComponent<Text>().text = "Production : 1 Vanilla Caelum per turn";
            GameObject.Find("btnPlanet8").GetComponent<Image>().color = new Color32(175, 146, 111, 255);
            GameObject.Find("planetVisuel").GetComponent<Image>().sprite = uiPlanet8;
        }
        clipClick.Play();
    }

    /// <summary>
    /// Opens only when uiHelppopup exists, _manager's currentAction is 3 and canShowHelpPopup is
    /// true. Text is set for captain codes 1 to 6; any other code opens the popup with its previous
    /// text.
    /// </summary>
    public void showCaptainpopup(int tempType) {
        if (uiHelppopup != null && manager.currentAction == 3 && manager.canShowHelpPopup) {
            uiCaptainpopup.SetActive(true);

            if (tempType == 1) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Mathurin Hubac";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Increase the movement of his Galleon from 2 spaces for this turn";
            }
            if (tempType == 2) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Victorine de la Chesnaye";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Move instantly her Galleon to a planet of her commandment";
            }
            if (tempType == 3) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Cosme Castel d'Oléron";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Make the Fortresses of his Nation invincible to enemy attacks for 1 turn (doesn't work yet)";
            }
            if (tempType == 4) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Elizabeth Fairborne";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Increase the attack range of her Galleon of 1 space for the next attack";
            }
            if (tempType == 5) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Peter Byng";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Discard a Crew card from his enemy's hand (doesn't work yet)";
            }
            if (tempType == 6) {
                uiCaptainpopupTitle.GetComponent<Text>().text = "Cicely Blake";
                uiCaptainpopupSubTitle.GetComponent<Text>().text = "Freeze the move of an enemy Ship situated 3 spaces or less away, for 1 turn (doesn't work yet)";
            }
        }
    }

    /// <summary>
    /// Unlike the crew and bonus versions, this hides the popup even while the pointer is over it.
    /// </summary>
    public void hideCaptainpopup() {
        uiCaptainpopup.SetActive(false);
    }
    /// <summary>
    /// Uses the same three conditions as showCaptainpopup. Crew 5's text shows the ability of the
    /// current captain, chosen as in ingameSelectCaptain.
    /// </summary>
    public void showCrewpopup(int tempType) {
        if (uiHelppopup != null && manager.currentAction == 3 && manager.canShowHelpPopup) {
            uiCrewpopup.SetActive(true);

            if (tempType == 1) {
                uiCrewpopupTitle.GetComponent<Text>().text = "Louise van der Mark";
                uiCrewpopupSubTitle.GetComponent<Text>().text = "Trade 1 Spice tokens in exchange for 1 Spice token of the second type (doesn't work yet)";
            }
            if (tempType == 2) {
                uiCrewpopupTitle.GetComponent<Text>().text = "Matteo Barbarigo";
                uiCrewpopupSubTitle.GetComponent<Text>().text = "During the next Collection Phase, increase by 1 the number of Bonus collected by the Galleon";
            }            
            if (tempType == 3) {
                uiCrewpopupTitle.GetComponent<Text>().text = "João de Mascarenhas";
                uiCrewpopupSubTitle.GetComponent<Text>().text = "Defend the Galleon from the next enemy attack";
            }            
            if (tempType == 4) {
                uiCrewpopupTitle.GetComponent<Text>().text = "Floris Van de Velde";
                uiCrewpopupSubTitle.GetComponent<Text>().text = "The Galleon can't be moved by an enemy for 1 turn (doesn't work yet)";
            }
            if (tempType == 5) {
                uiCrewpopupTitle.GetComponent<Text>().text = "John Pullings";
                // The index 3 - currentCapt picks the current captain from the order copied in
                // setup; with currentCapt 2 this reads element 1.
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 1) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Increase the movement of his Galleon from 2 spaces for this turn";
                }
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 2) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Move instantly her Galleon to a planet of her commandment";
                }
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 3) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Make the Fortresses of his Nation invincible to enemy attacks for 1 turn (doesn't work yet)";
                }
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 4) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Increase the attack range of her Galleon of 1 space for the next attack";
                }
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 5) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Discard a Crew card from his enemy's hand (doesn't work yet)";
                }
                if (manager.currentCaptOrder[3 - manager.currentCapt] == 6) {
                    uiCrewpopupSubTitle.GetComponent<Text>().text = "Allow to use the Captain's ability: \n Freeze the move of an enemy Ship situated 3 spaces or less away, for 1 turn (doesn't work yet)";
                }
            }
            if (tempType == 6) {
                uiCrewpopupTitle.GetComponent<Text>().text = "Jeanne de Granville";
                uiCrewpopupSubTitle.GetComponent<Text>().text = "Destroy an enemy Ship or Fortress with an attack range of 1 space";
            }          
        }
    }

    /// <summary>
    /// Kept open while uiHoverPopup is true, so moving from a crew button onto the popup does not
    /// close it.
    /// </summary>
    public void hideCrewpopup() {
        if (uiCrewpopup != null && !uiHoverPopup) {
            uiCrewpopup.SetActive(false);
        }
    }

    /// <summary>
    /// Same conditions as the other popups. Codes 1 to 3 set the text for the three bonus types.
    /// </summary>
    public void showBonuspopup(int tempType) {
        if (uiHelppopup != null && manager.currentAction == 3 && manager.canShowHelpPopup) {
            uiBonuspopup.SetActive(true);

            if (tempType == 1) {
                uiBonuspopupTitle.GetComponent<Text>().text = "Stellar Winds";
                uiBonuspopupSubTitle.GetComponent<Text>().text = "Allows you to move a Ship (Galleon or Frigate) from your Armada from 1 to 3 spaces";
            }
            if (tempType == 2) {
                uiBonuspopupTitle.GetComponent<Text>().text = "Warning Shot";
                uiBonuspopupSubTitle.GetComponent<Text>().text = "Moves an enemy Ship (Galleon or Frigate) from 1 space";
            }
            if (tempType == 3) {
                uiBonuspopupTitle.GetComponent<Text>().text = "New Cargo";
                uiBonuspopupSubTitle.GetComponent<Text>().text = "Allows you to collect 1 Spice of\nyour choice for free and instantly";
            }
        }
    }

    public void hideBonuspopup() {
        if (uiBonuspopup != null && !uiHoverPopup) {
            uiBonuspopup.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the flag that keeps the crew and bonus popups open. ingameActions clears it before
    /// closing them.
    /// </summary>
    public void isOnPopup() {
        uiHoverPopup = true;
    }

    public void isOffPopup() {
        uiHoverPopup = false;
    }

    /// <summary>
    /// Unlike the other hover views, these show/hide helpers for new crew, victory and help only
    /// switch the panel and set no text.
    /// </summary>
    public void showNewCrew() {
        if (uiNewCrew != null) {
            uiNewCrew.SetActive(true);
        }
    }

    public void hideNewCrew() {
        if (uiNewCrew != null) {
            uiNewCrew.SetActive(false);
        }
    }

    public void showVictory() {
        if (uiVictory != null) {
            uiVictory.SetActive(true);
        }
    }

    public void hideVictory() {
        if (uiVictory != null) {
            uiVictory.SetActive(false);
        }
    }

    public void showHelp() {
        if (uiHelp != null) {
            uiHelp.SetActive(true);
        }
    }

    public void hideHelp() {
        if (uiHelp != null) {
            uiHelp.SetActive(false);
        }
    }

    /// <summary>
    /// tempType groups: 1 to 6 are phase 2 actions, 7 to 10 map spaces, 11 to 18 planets (in the
    /// same order as planets 1 to 8), 19 to 22 phase 3 moves, 31 to 33 first-turn placement, and 34
    /// to 38 target selection. Other values open the popup with its previous text.
    /// </summary>
    public void showHelppopup(int tempType) {
        if (uiHelppopup != null && manager.currentAction == 3 && manager.canShowHelpPopup) {
            uiHelppopup.SetActive(true);

            //Phase 2
            if (tempType == 1) {
                uiHelppopupTitle.GetComponent<Text>().text = "Buy Frigate";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 2 Piper Stellis";
            }
            if (tempType == 2) {
                uiHelppopupTitle.GetComponent<Text>().text = "Buy Fortress (doesn't work yet)";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 1 Piper Stellis & 1 Space Vanilla Caelum";
            }
            if (tempType == 3) {
                uiHelppopupTitle.GetComponent<Text>().text = "Rebuild Galleon";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 2 Vanilla Caelum";
            }
            if (tempType == 4) {
                uiHelppopupTitle.GetComponent<Text>().text = "Buy Crew";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 2 Piper Stellis";
            }
            if (tempType == 5) {
                uiHelppopupTitle.GetComponent<Text>().text = "Conquer Planet";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : Check the Planet to see the cost \n or click on the help icon";
            }
            if (tempType == 6) {
                uiHelppopupTitle.GetComponent<Text>().text = "End my turn";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Click to end your turn";
            }

            //Spaces
            if (tempType == 7) {
                uiHelppopupTitle.GetComponent<Text>().text = "Factory Space Piper Stellis";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Stay on it to get 1 Space Piper Stellis on your next Collection phase";
            }
            if (tempType == 8) {
                uiHelppopupTitle.GetComponent<Text>().text = "Factory Space Vanilla Caelum";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Stay on it to get 1 Space Vanilla Caelum on your next Collection phase";
            }
            if (tempType == 9) {
                uiHelppopupTitle.GetComponent<Text>().text = "Anchorage Space";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Stay on it to get 1 Bonus on your next Collection phase";
            }
            if (tempType == 10) {
                uiHelppopupTitle.GetComponent<Text>().text = "Singularity Space";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Beware! It will destroy your Ship if you go in there";
            }

            //Planets
            if (tempType == 11) {
                uiHelppopupTitle.GetComponent<Text>().text = "Demodamas";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 3 Piper Stellis & 1 Vanilla Caelum \n Production : 1 Piper Stellis per turn";
            }
            if (tempType == 12) {
                uiHelppopupTitle.GetComponent<Text>().text = "Patrocles";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 4 Piper Stellis & 1 Vanilla Caelum \n Production : 1 Piper Stellis per turn";
            }
            if (tempType == 13) {
                uiHelppopupTitle.GetComponent<Text>().text = "Apollas";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 3 Vanilla Caelum \n Production : 1 Vanilla Caelum per turn";
            }
            if (tempType == 14) {
                uiHelppopupTitle.GetComponent<Text>().text = "Hipparchus";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 2 Piper Stellis & 2 Vanilla Caelum \n Production : 1 Piper Stellis per turn";
            }
            if (tempType == 15) {
                uiHelppopupTitle.GetComponent<Text>().text = "Pytheas";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 3 Piper Stellis \n Production : 1 Piper Stellis per turn";
            }
            if (tempType == 16) {
                uiHelppopupTitle.GetComponent<Text>().text = "Eratosthenes";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 3 Piper Stellis & 1 Vanilla Caelum \n Production : 1 Vanilla Caelum per turn";
            }
            if (tempType == 17) {
                uiHelppopupTitle.GetComponent<Text>().text = "Posidonius";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 2 Piper Stellis & 2 Vanilla Caelum \n Production : 1 Piper Stellis per turn";
            }
            if (tempType == 18) {
                uiHelppopupTitle.GetComponent<Text>().text = "Hecataeus of Miletus";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Cost : 1 Piper Stellis & 3 Vanilla Caelum \n Production : Vanilla Caelum per turn";
            }

            //Phase 3
            if (tempType == 19) {
                uiHelppopupTitle.GetComponent<Text>().text = "Move your Galleon";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Click on your Galleon to move it up to 3 spaces";
            }
            if (tempType == 20) {
                uiHelppopupTitle.GetComponent<Text>().text = "Move your Frigate";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Click on your Frigate to move it up to 4 spaces";
            }
            if (tempType == 21) {
                uiHelppopupTitle.GetComponent<Text>().text = "Move your Galleon";
                uiHelppopupSubTitle.GetComponent<Text>().text = "You already moved your Galleon";
            }
            if (tempType == 22) {
                uiHelppopupTitle.GetComponent<Text>().text = "Move your Frigate";
                uiHelppopupSubTitle.GetComponent<Text>().text = "You already moved your Frigate";
            }

            //Phase 2 first turn
            if (tempType == 31) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Planet";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Planet to place your Frigate on";
            }
            if (tempType == 32) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Planet";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Planet to place your Fortress on";
            }
            if (tempType == 33) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Planet";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Planet to place your Galleon on";
            }

            //Others
            if (tempType == 34) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Crew";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Crew to add it to your hand";
            }
            if (tempType == 35) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Ship";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Ship to conquer a new Planet";
            }
            if (tempType == 36) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a ennemy Ship";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a ennemy Ship to Destroy it!";
            }
            if (tempType == 37) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a Ship";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a Ship to move it up to 3 space!";
            }
            if (tempType == 38) {
                uiHelppopupTitle.GetComponent<Text>().text = "Select a ennemy Ship";
                uiHelppopupSubTitle.GetComponent<Text>().text = "Select a ennemy Ship to move it up to 1 space!";
            }
        }
    }

    /// <summary>
    /// The help popup stays up while canShowHelpPopup is false. It ignores the hover flag and is
    /// not closed by ingameActions.
    /// </summary>
    public void hideHelppopup() {
        if (uiHelppopup != null && manager.canShowHelpPopup) {
            uiHelppopup.SetActive(false);
        }
    }
}
