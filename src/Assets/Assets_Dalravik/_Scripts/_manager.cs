using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityEngine.EventSystems;

public class _manager : MonoBehaviour
{
    #region variables
    //GameObjects
    private GameObject camera;
    /// <summary>
    /// The _UImanager on the same GameObject, fetched in Start; this class uses it to switch
    /// screens by integer code, show help popups and play the clipOk and clipCanon sounds.
    /// </summary>
    private _UImanager uiManager;
    /// <summary>
    /// Tile prefabs. initTiles instantiates tile1 through tile18 into the draw pile, and
    /// n1FirstPla/n2FirstPla are one-based indexes into that pile before it is shuffled.
    /// </summary>
    public GameObject tile0;
    public GameObject tile1;
    public GameObject tile2;
    public GameObject tile3;
    public GameObject tile4;
    public GameObject tile5;
    public GameObject tile6;
    public GameObject tile7;
    public GameObject tile8;
    public GameObject tile9;
    public GameObject tile10;
    public GameObject tile11;
    public GameObject tile12;
    public GameObject tile13;
    public GameObject tile14;
    public GameObject tile15;
    public GameObject tile16;
    public GameObject tile17;
    public GameObject tile18;
    /// <summary>
    /// Prefabs instantiated by initGame, constructGalion, constructFrigate and constructPlanet;
    /// each instance is lifted to y = 0.1 after spawning where the code sets it explicitly.
    /// </summary>
    public GameObject Galion;
    public GameObject Frigate;
    public GameObject Planet;
    // Etats du jeu
    /*0: placement des elements
     *1: piochage et placement des tuiles
     *2: sortie des galions
     *3: select action
     *4: end action
     */
    private int turnTiles;
    //
    public int n1Nation;
    /// <summary>
    /// Player 2's nation value, written by defineNation and read back by getCurrentNation; player
    /// 1's value sits in n1Nation.
    /// </summary>
    public int n2Nation;
    //
    public List<GameObject> tilesLeft;
    /// <summary>
    /// Tiles already on the board, in placement order. Index 0 is the scene's starting tile added
    /// in Start; indexes 1 and 2 are the first two placed, which initTiles arranges to be the
    /// players' chosen tiles and which initGame uses for the starting galleons. generateRoad always
    /// draws on the last element.
    /// </summary>
    public List<GameObject> tilesAdded;
    /// <summary>
    /// Fleets per player. Index 0 is the galleon slot (constructGalion writes it and destroyShip
    /// sets it to null); frigates are appended after it. Destroyed ships are set to null rather
    /// than removed, so indexes stay stable and every loop over a fleet skips nulls.
    /// </summary>
    public List<GameObject> n1Flotte;
    public List<GameObject> n2Flotte;
    /// <summary>
    /// Each player's galleon as saved between turns; initTurn swaps these with
    /// currentGalion/currentOpponentGalion.
    /// </summary>
    public GameObject n1Galion;
    public GameObject n2Galion;
    //
    private List<GameObject> n1Planets;
    /// <summary>
    /// Planet objects of player 2; player 1's list is n1Planets. Both are replaced by reference in
    /// initTurn, so they share the same List objects as currentPlanets/currentOpponentPlanets.
    /// </summary>
    private List<GameObject> n2Planets;
    /// <summary>
    /// Board cells holding each player's planets, built in parallel with the planet lists. A cell
    /// whose currentType is 9 is skipped when frigate building looks for a planet to use.
    /// </summary>
    private List<_caseEvent> n1CasePlanets;
    private List<_caseEvent> n2CasePlanets;
    //
    private List<GameObject> n1Crews;
    /// <summary>
    /// Crew button objects for player 2. collectCrew fills it during setup, and initTurn swaps it
    /// with currentCrews by reference.
    /// </summary>
    private List<GameObject> n2Crews;
    /// <summary>
    /// Bonus button objects for player 1; unactiveBonus walks both players' lists, and initTurn
    /// swaps them with currentBonus.
    /// </summary>
    private List<GameObject> n1Bonus;
    private List<GameObject> n2Bonus;
    //
    private List<int> listEmplacementCrew;
    /// <summary>
    /// Objects that clearRoads destroys one by one before replacing the list with a new empty one.
    /// </summary>
    public List <GameObject> listPilotis;
    /// <summary>
    /// Road prefab; generateRoad instantiates one per segment and stretches it between two cells.
    /// </summary>
    public GameObject road;
    //Components
    public class pointRoad
    {
        /// <summary>
        /// One road segment, given as the child names of two cells on a tile; generateRoad looks
        /// both names up on the most recently placed tile.
        /// </summary>
        public string pointA;
        public string pointB;
        public pointRoad(string tempA, string tempB)
        {
            this.pointA = tempA;
            this.pointB = tempB;
        }
    }
    /// <summary>
    /// Road tables, one per tile type, filled once in Start. Start draws the RoseVents table on the
    /// starting tile, and putTile picks one of the others by the placed tile's instance name.
    /// </summary>
    private List<pointRoad> roadsRoseVents = new List<pointRoad>();
    private List<pointRoad> roadsApollas = new List<pointRoad>();
    private List<pointRoad> roadsDemodamas = new List<pointRoad>();
    private List<pointRoad> roadsEratostenes = new List<pointRoad>();
    private List<pointRoad> roadsHecataeus = new List<pointRoad>();
    private List<pointRoad> roadsHiparcus = new List<pointRoad>();
    private List<pointRoad> roadsPatrocles = new List<pointRoad>();
    private List<pointRoad> roadsPosidonus = new List<pointRoad>();
    private List<pointRoad> roadsPytheas = new List<pointRoad>();
    private List<pointRoad> roadsVoie1 = new List<pointRoad>();
    private List<pointRoad> roadsVoie2 = new List<pointRoad>();
    private List<pointRoad> roadsVoie3 = new List<pointRoad>();
    private List<pointRoad> roadsVoie4 = new List<pointRoad>();
    private List<pointRoad> roadsVoie5 = new List<pointRoad>();
    private List<pointRoad> roadsVoie6 = new List<pointRoad>();
    private List<pointRoad> roadsVoie7 = new List<pointRoad>();
    private List<pointRoad> roadsVoie8 = new List<pointRoad>();
    private List<pointRoad> roadsVoie9 = new List<pointRoad>();
    private List<pointRoad> roadsVoie10 = new List<pointRoad>();
    private Collider m_Collider;
    //UI
    private GameObject uiNP;
    private GameObject uiNV;
    private GameObject uiMenuCrew;
    private GameObject uiMenuBonus;
    private GameObject uiMenuHelp;
    private GameObject uiMenuActions;
    private GameObject uiMenuFinish;
    private GameObject uiTiles;
    /// <summary>
    /// Captain portraits; assignCaptainPortrait picks sprite N for captain id N (1 to 6).
    /// </summary>
    public Sprite uiGameCaptain1;
    public Sprite uiGameCaptain2;
    public Sprite uiGameCaptain3;
    public Sprite uiGameCaptain4;
    public Sprite uiGameCaptain5;
    public Sprite uiGameCaptain6;
    private GameObject uiNext;
    private GameObject uiRotate;
    private GameObject uiCrews;
    /// <summary>
    /// Crew button prefabs for crew types 1 to 6. Their instances are named "btnCrewN(Clone)", and
    /// toggleCrewVessels reads that name to know which crew was used.
    /// </summary>
    public GameObject uiCrew1;
    public GameObject uiCrew2;
    public GameObject uiCrew3;
    public GameObject uiCrew4;
    public GameObject uiCrew5;
    public GameObject uiCrew6;
    private GameObject uiBonus;
    /// <summary>
    /// Bonus button prefabs for bonus types 1 to 3; toggleBonusVessels tells them apart by the
    /// instance name "btnBonusN(Clone)".
    /// </summary>
    public GameObject uiBonus1;
    public GameObject uiBonus2;
    public GameObject uiBonus3;
    private GameObject uiFrigate;
    private GameObject uiFortress;
    private GameObject uiRebuild;
    private GameObject uiConquer;
    private GameObject uiNewCrew;
    /// <summary>
    /// Anchor objects for up to eight crew buttons; clearCrewPositions moves the Nth non-null crew
    /// onto anchor N. Eight matches the crew cap in collectNewCrew and collectCrew.
    /// </summary>
    private GameObject uiCrewOff1;
    private GameObject uiCrewOff2;
    private GameObject uiCrewOff3;
    private GameObject uiCrewOff4;
    private GameObject uiCrewOff5;
    private GameObject uiCrewOff6;
    private GameObject uiCrewOff7;
    private GameObject uiCrewOff8;
    /// <summary>
    /// Anchors for up to three bonus buttons, matching the cap of three that collectBonus enforces
    /// on currentB.
    /// </summary>
    private GameObject uiBonusOff1;
    private GameObject uiBonusOff2;
    private GameObject uiBonusOff3;
    // Action variables
    public int currentTurn;
    /// <summary>
    /// Active player, 1 or 2. checkEmplacements(1)/(2) set it during setup, and initTurn flips it.
    /// </summary>
    public int currentNation;
    /// <summary>
    /// Phase within a turn, as listed in the comment block above. nextAction raises it by one, and
    /// initTurn sets it back to 0 after phase 4.
    /// </summary>
    public int currentAction;
    public int currentSubAction;
    /// <summary>
    /// Same List object as n1Flotte or n2Flotte, depending on whose turn it is, so adding a frigate
    /// here also changes that player's stored fleet.
    /// </summary>
    public List<GameObject> currentArmada;
    public List<GameObject> currentOpponentArmada;
    public GameObject currentGalion;
    public GameObject currentOpponentGalion;
    public List<GameObject> currentPlanets;
    public List<GameObject> currentOpponentPlanets;
    public List<_caseEvent> currentCasePlanets;
    public List<_caseEvent> currentOpponentCasePlanets;
    /// <summary>
    /// Boat chosen by selectBoat; moveBoat, findBoatMoves and the second step of bonuses 1 and 2
    /// act on it.
    /// </summary>
    public GameObject currentBoat;
    /// <summary>
    /// Movement budget given to the cell search in findBoatMoves; the bonus moves set it to 3 for
    /// bonus 1 and to 1 for bonus 2 before searching.
    /// </summary>
    public int currentBoatDeplacement;
    /// <summary>
    /// Attack range given to the cell search in findBoatAttacks.
    /// </summary>
    public int currentBoatRange;
    /// <summary>
    /// Cell the current boat last stood on or moved to, set by findBoatMoves and moveBoat.
    /// </summary>
    public GameObject currentCase;
    //
    public List<GameObject> currentCrews;
    public List<GameObject> currentBonus;
    //
    public int currentB;
    public int currentB1;
    public int currentB2;
    public int currentB3;
    //
    public int currentC;
    public int currentC1;
    public int currentC2;
    public int currentC3;
    public int currentC4;
    public int currentC5;
    public int currentC6;
    /// <summary>
    /// Crews used this turn. initPhase3 resets it to 0, and checkPossibilities shows it on three
    /// indicator slots.
    /// </summary>
    public int currentCused;
    /// <summary>
    /// Extra spice per collection: collectPoivre and collectVanille each try 1 + currentC1used
    /// increments. Crew 1 raises it, and initPhase3 resets it, so the boost lasts until the next
    /// action phase.
    /// </summary>
    public int currentC1used;
    public int currentC2used;
    public int currentC3used;
    /// <summary>
    /// Reset to false in initPhase3; when true, a bonus 2 move also sets compBlocked on the moved
    /// boat.
    /// </summary>
    public bool currentCanBlock;

    /// <summary>
    /// Spice counts compared against a cell's costPoivre/costVanille. Collection caps each at 5,
    /// and frigates and crews cost 2 of currentP while galleons cost 2 of currentV.
    /// </summary>
    public int currentP;
    public int currentV;
    /// <summary>
    /// Captain ids in the order the player chose them. The active captain is at index 3 -
    /// currentCapt: with 3 captains left that is index 0, with 2 index 1, with 1 index 2. So the
    /// list needs three entries before the last captain is reached.
    /// </summary>
    public List<int> currentCaptOrder;
    /// <summary>
    /// Id of the captain on the living galleon. destroyShip sets the opponent's value to 0, and
    /// canRebuildCaptain requires it to be below 1.
    /// </summary>
    public int currentCaptLive;
    public int currentOpponentCaptLive;
    /// <summary>
    /// Captains remaining, starting at 3 in initGameVariables and falling by one for each galleon
    /// lost in destroyShip.
    /// </summary>
    public int currentCapt;
    public int currentOpponentCapt;
    /// <summary>
    /// Planets owned; reaching 5 in constructPlanet opens UI screen 9.
    /// </summary>
    public int currentPla;
    public int currentOpponentPla;
    /// <summary>
    /// Frigates owned; canBuyFrigate allows a purchase only while this is below 2.
    /// </summary>
    public int currentFr;
    public int currentOpponentFr;
    /// <summary>
    /// Fortress count. It is only copied between players and shown on two indicator slots.
    /// </summary>
    public int currentFo;
    public int currentOpponentFo;
    /// <summary>
    /// Chooses the branch in toggleCrewVessels; Start and initGame set it to false.
    /// </summary>
    private bool alliedBoatsUsable;
    /// <summary>
    /// Step marker for the two-click bonus flow: false means the next toggleBonusVessels call
    /// selects targets, true means it applies the bonus.
    /// </summary>
    public bool bonusBoatsToggle;
    private bool bonusOpened;
    private bool crewsOpened;
    /// <summary>
    /// Set to false while the player is asked to pick a target after a buy or use action;
    /// clearPossibilities and constructFrigate set it back to true.
    /// </summary>
    public bool canShowHelpPopup;
    //
    //Save States
    public int n1B;
    public int n1B1;
    public int n1B2;
    public int n1B3;
    //
    public int n1C;
    public int n1C1;
    public int n1C2;
    public int n1C3;
    public int n1C4;
    public int n1C5;
    public int n1C6;
    public int n1Cused;
    public int n1C1used;
    public int n1C2used;
    public int n1C3used;
    public bool n1CanBlock;
    public int n1P;
    public int n1V;
    public List<int> n1CaptOrder;
    public int n1CaptLive;
    public int n1Capt;
    public int n1Pla;
    /// <summary>
    /// One-based index of player 1's chosen starting tile in the unshuffled draw pile, set by
    /// defineFirstPlanet and read by initTiles.
    /// </summary>
    public int n1FirstPla;
    public int n1Fr;
    public int n1Fo;

    /// <summary>
    /// Stored state of player 2, the same layout as player 1's block.
    /// </summary>
    public int n2B;
    public int n2B1;
    public int n2B2;
    public int n2B3;
    //
    public int n2C;
    public int n2C1;
    public int n2C2;
    public int n2C3;
    public int n2C4;
    public int n2C5;
    public int n2C6;
    public int n2Cused;
    public int n2C1used;
    public int n2C2used;
    public int n2C3used;
    public bool n2CanBlock;
    public int n2P;
    public int n2V;
    public List<int> n2CaptOrder;
    public int n2CaptLive;
    public int n2Capt;
    public int n2Pla;
    public int n2FirstPla;
    public int n2Fr;
    public int n2Fo;
    //
    private GameObject emplacement1;
    /// <summary>
    /// Scene slot found by name in Start; checkEmplacements uses Emplacement1 for player 1's
    /// opening tile and Emplacement4 for player 2's.
    /// </summary>
    private GameObject emplacement3;
    private GameObject emplacement4;
    /// <summary>
    /// Crew or bonus button the player is using. toggleCrewVessels and toggleBonusVessels read its
    /// instance name and then destroy it.
    /// </summary>
    public GameObject crewSelected;
    public GameObject bonusSelected;
    #endregion

    #region Mono Functions
    // Use this for initialization
    void Start()
    {
        // Tiles waiting to be placed are parented to this camera in checkEmplacements, so they
        // stay in view while the camera moves.
        camera = GameObject.Find("Main Camera");
        uiManager = this.transform.GetComponent<_UImanager>();
        tilesLeft = new List<GameObject>();
        tilesAdded = new List<GameObject>();
        n1Flotte = new List<GameObject>();
        n2Flotte = new List<GameObject>();
        n1Planets = new List<GameObject>();
        n2Planets = new List<GameObject>();
        n1CasePlanets = new List<_caseEvent>();
        n2CasePlanets = new List<_caseEvent>();
        n1CaptOrder = new List<int>();
        n2CaptOrder = new List<int>();
        n1Crews = new List<GameObject>();
        n2Crews = new List<GameObject>();
        n1Bonus = new List<GameObject>();
        n2Bonus = new List<GameObject>();
        listEmplacementCrew = new List<int>();
        listPilotis = new List<GameObject>();
        uiNP = GameObject.Find("nPepper");
        uiNV = GameObject.Find("nVanilla");
        uiMenuCrew = GameObject.Find("uiGameCrew");
        uiMenuBonus = GameObject.Find("uiGameBonus");
        uiMenuHelp = GameObject.Find("uiGameHelp");
        uiMenuActions = GameObject.Find("uiGameMenuActions");
        uiMenuFinish = GameObject.Find("uiGameFinish");
        uiTiles = GameObject.Find("uiTiles");
        uiCrewOff1 = GameObject.Find("uiCrewOff1");
        uiCrewOff2 = GameObject.Find("uiCrewOff2");
        uiCrewOff3 = GameObject.Find("uiCrewOff3");
        uiCrewOff4 = GameObject.Find("uiCrewOff4");
        uiCrewOff5 = GameObject.Find("uiCrewOff5");
        uiCrewOff6 = GameObject.Find("uiCrewOff6");
        uiCrewOff7 = GameObject.Find("uiCrewOff7");
        uiCrewOff8 = GameObject.Find("uiCrewOff8");
        uiBonusOff1 = GameObject.Find("uiBonusOff1");
        uiBonusOff2 = GameObject.Find("uiBonusOff2");
        uiBonusOff3 = GameObject.Find("uiBonusOff3");
        uiNext = GameObject.Find("btnNext");
        uiRotate = GameObject.Find("btnRotate");
        uiCrews = GameObject.Find("uiCrewBackground");
        uiBonus = GameObject.Find("uiBonusBackground");
        uiFrigate = GameObject.Find("btnFrigate");
        uiFortress = GameObject.Find("btnFortress");
        uiRebuild = GameObject.Find("btnRebuild");
        uiConquer = GameObject.Find("btnConquer");
        uiNewCrew = GameObject.Find("btnCrew");
        emplacement1 = GameObject.Find("Emplacement1");
        emplacement3 = GameObject.Find("Emplacement3");
        emplacement4 = GameObject.Find("Emplacement4");
        // Hides every tile slot at startup; checkEmplacements reveals the ones that apply later.
        clearEmplacements();
        //setup des roads
        roadsRoseVents.Add(new pointRoad("case0", "case1")); roadsRoseVents.Add(new pointRoad("case0", "case2"));
        roadsRoseVents.Add(new pointRoad("case0", "case3")); roadsRoseVents.Add(new pointRoad("case0", "case4"));
        roadsRoseVents.Add(new pointRoad("case0", "case5")); roadsRoseVents.Add(new pointRoad("case0", "case6"));
        roadsRoseVents.Add(new pointRoad("case1", "case7")); roadsRoseVents.Add(new pointRoad("case2", "case12"));
        roadsRoseVents.Add(new pointRoad("case3", "case11")); roadsRoseVents.Add(new pointRoad("case4", "case10"));
        roadsRoseVents.Add(new pointRoad("case5", "case9")); roadsRoseVents.Add(new pointRoad("case6", "case8"));
        roadsApollas.Add(new pointRoad("case0", "case1")); roadsApollas.Add(new pointRoad("case0", "case2"));
        roadsApollas.Add(new pointRoad("case0", "case3")); roadsApollas.Add(new pointRoad("case0", "case4"));
        roadsApollas.Add(new pointRoad("case1", "case8")); roadsApollas.Add(new pointRoad("case2", "case11"));
        roadsApollas.Add(new pointRoad("case3", "case11")); roadsApollas.Add(new pointRoad("case4", "case8"));
        roadsDemodamas.Add(new pointRoad("case0", "case2")); roadsDemodamas.Add(new pointRoad("case0", "case4"));
        roadsDemodamas.Add(new pointRoad("case0", "case6")); roadsDemodamas.Add(new pointRoad("case2", "case1"));
        roadsDemodamas.Add(new pointRoad("case4", "case3")); roadsDemodamas.Add(new pointRoad("case6", "case5"));
        roadsDemodamas.Add(new pointRoad("case2", "case11")); roadsDemodamas.Add(new pointRoad("case4", "case9"));
        roadsDemodamas.Add(new pointRoad("case6", "case7"));
        roadsEratostenes.Add(new pointRoad("case0", "case2")); roadsEratostenes.Add(new pointRoad("case0", "case4"));
        roadsEratostenes.Add(new pointRoad("case0", "case6")); roadsEratostenes.Add(new pointRoad("case2", "case4"));
        roadsEratostenes.Add(new pointRoad("case4", "case6")); roadsEratostenes.Add(new pointRoad("case6", "case2"));
        roadsEratostenes.Add(new pointRoad("case2", "case12")); roadsEratostenes.Add(new pointRoad("case4", "case10"));
        roadsEratostenes.Add(new pointRoad("case6", "case8")); roadsEratostenes.Add(new pointRoad("case1", "case7"));
        roadsEratostenes.Add(new pointRoad("case1", "case12")); roadsEratostenes.Add(new pointRoad("case1", "case8"));
        roadsEratostenes.Add(new pointRoad("case3", "case12")); roadsEratostenes.Add(new pointRoad("case3", "case11"));
        roadsEratostenes.Add(new pointRoad("case3", "case10")); roadsEratostenes.Add(new pointRoad("case5", "case10"));
        roadsEratostenes.Add(new pointRoad("case5", "case9")); roadsEratostenes.Add(new pointRoad("case5", "case8"));
        roadsHecataeus.Add(new pointRoad("case0", "case1")); roadsHecataeus.Add(new pointRoad("case0", "case2"));
        roadsHecataeus.Add(new pointRoad("case0", "case9")); roadsHecataeus.Add(new pointRoad("case1", "case7"));
        roadsHecataeus.Add(new pointRoad("case1", "case9")); roadsHecataeus.Add(new pointRoad("case2", "case7"));
        roadsHecataeus.Add(new pointRoad("case2", "case11")); roadsHecataeus.Add(new pointRoad("case3", "case11"));
        roadsHecataeus.Add(new pointRoad("case3", "case9")); roadsHecataeus.Add(new pointRoad("case7", "case12"));
        roadsHecataeus.Add(new pointRoad("case12", "case11")); roadsHecataeus.Add(new pointRoad("case11", "case10"));
        roadsHecataeus.Add(new pointRoad("case10", "case9")); roadsHecataeus.Add(new pointRoad("case9", "case8"));
        roadsHecataeus.Add(new pointRoad("case8", "case7"));
        roadsHiparcus.Add(new pointRoad("case0", "case1")); roadsHiparcus.Add(new pointRoad("case0", "case3"));
        roadsHiparcus.Add(new pointRoad("case0", "case5")); roadsHiparcus.Add(new pointRoad("case1", "case6"));
        roadsHiparcus.Add(new pointRoad("case1", "case7")); roadsHiparcus.Add(new pointRoad("case3", "case2"));
        roadsHiparcus.Add(new pointRoad("case3", "case11")); roadsHiparcus.Add(new pointRoad("case5", "case4"));
        roadsHiparcus.Add(new pointRoad("case5", "case9")); roadsHiparcus.Add(new pointRoad("case6", "case8"));
        roadsHiparcus.Add(new pointRoad("case2", "case12")); roadsHiparcus.Add(new pointRoad("case4", "case10"));
        roadsHiparcus.Add(new pointRoad("case6", "case8"));
        roadsPatrocles.Add(new pointRoad("case0", "case2")); roadsPatrocles.Add(new pointRoad("case0", "case5"));
        roadsPatrocles.Add(new pointRoad("case1", "case2")); roadsPatrocles.Add(new pointRoad("case2", "case3"));
        roadsPatrocles.Add(new pointRoad("case3", "case4")); roadsPatrocles.Add(new pointRoad("case4", "case5"));
        roadsPatrocles.Add(new pointRoad("case5", "case6")); roadsPatrocles.Add(new pointRoad("case6", "case1"));
        roadsPatrocles.Add(new pointRoad("case7", "case12")); roadsPatrocles.Add(new pointRoad("case12", "case11"));
        roadsPatrocles.Add(new pointRoad("case11", "case10")); roadsPatrocles.Add(new pointRoad("case10", "case9"));
        roadsPatrocles.Add(new pointRoad("case9", "case8")); roadsPatrocles.Add(new pointRoad("case8", "case7"));
        roadsPatrocles.Add(new pointRoad("case2", "case12")); roadsPatrocles.Add(new pointRoad("case5", "case9"));
        roadsPosidonus.Add(new pointRoad("case0", "case1")); roadsPosidonus.Add(new pointRoad("case0", "case2"));
        roadsPosidonus.Add(new pointRoad("case0", "case4")); roadsPosidonus.Add(new pointRoad("case0", "case5"));
        roadsPosidonus.Add(new pointRoad("case1", "case7")); roadsPosidonus.Add(new pointRoad("case2", "case12"));
        roadsPosidonus.Add(new pointRoad("case3", "case11")); roadsPosidonus.Add(new pointRoad("case5", "case9"));
        roadsPosidonus.Add(new pointRoad("case6", "case8")); roadsPosidonus.Add(new pointRoad("case1", "case2"));
        roadsPosidonus.Add(new pointRoad("case2", "case3")); roadsPosidonus.Add(new pointRoad("case3", "case4"));
        roadsPosidonus.Add(new pointRoad("case4", "case5")); roadsPosidonus.Add(new pointRoad("case5", "case6"));
        roadsPosidonus.Add(new pointRoad("case6", "case1"));
        roadsPytheas.Add(new pointRoad("case0", "case2")); roadsPytheas.Add(new pointRoad("case0", "case3"));
        roadsPytheas.Add(new pointRoad("case0", "case5")); roadsPytheas.Add(new pointRoad("case0", "case6"));
        roadsPytheas.Add(new pointRoad("case2", "case1")); roadsPytheas.Add(new pointRoad("case6", "case1"));
        roadsPytheas.Add(new pointRoad("case3", "case4")); roadsPytheas.Add(new pointRoad("case5", "case4"));
        roadsPytheas.Add(new pointRoad("case1", "case7")); roadsPytheas.Add(new pointRoad("case12", "case11"));
        roadsPytheas.Add(new pointRoad("case9", "case8")); roadsPytheas.Add(new pointRoad("case3", "case10"));
        roadsPytheas.Add(new pointRoad("case5", "case10"));
        roadsVoie1.Add(new pointRoad("case0", "case3")); roadsVoie1.Add(new pointRoad("case0", "case6"));
        roadsVoie1.Add(new pointRoad("case1", "case2")); roadsVoie1.Add(new pointRoad("case1", "case6"));
        roadsVoie1.Add(new pointRoad("case1", "case8")); roadsVoie1.Add(new pointRoad("case2", "case3"));
        roadsVoie1.Add(new pointRoad("case2", "case7")); roadsVoie1.Add(new pointRoad("case3", "case4"));
        roadsVoie1.Add(new pointRoad("case3", "case12")); roadsVoie1.Add(new pointRoad("case4", "case5"));
        roadsVoie1.Add(new pointRoad("case5", "case6")); roadsVoie1.Add(new pointRoad("case5", "case10"));
        roadsVoie2.Add(new pointRoad("case0", "case2")); roadsVoie2.Add(new pointRoad("case0", "case5"));
        roadsVoie2.Add(new pointRoad("case1", "case7")); roadsVoie2.Add(new pointRoad("case1", "case12"));
        roadsVoie2.Add(new pointRoad("case2", "case12")); roadsVoie2.Add(new pointRoad("case2", "case11"));
        roadsVoie2.Add(new pointRoad("case3", "case11")); roadsVoie2.Add(new pointRoad("case3", "case10"));
        roadsVoie2.Add(new pointRoad("case4", "case10")); roadsVoie2.Add(new pointRoad("case4", "case9"));
        roadsVoie2.Add(new pointRoad("case5", "case9")); roadsVoie2.Add(new pointRoad("case5", "case8"));
        roadsVoie2.Add(new pointRoad("case6", "case8")); roadsVoie2.Add(new pointRoad("case6", "case7"));
        roadsVoie3.Add(new pointRoad("case0", "case1")); roadsVoie3.Add(new pointRoad("case0", "case2"));
        roadsVoie3.Add(new pointRoad("case0", "case3")); roadsVoie3.Add(new pointRoad("case0", "case4"));
        roadsVoie3.Add(new pointRoad("case0", "case5")); roadsVoie3.Add(new pointRoad("case0", "case6"));
        roadsVoie3.Add(new pointRoad("case1", "case2")); roadsVoie3.Add(new pointRoad("case2", "case3"));
        roadsVoie3.Add(new pointRoad("case3", "case4")); roadsVoie3.Add(new pointRoad("case4", "case5"));
        roadsVoie3.Add(new pointRoad("case5", "case6")); roadsVoie3.Add(new pointRoad("case6", "case1"));
        roadsVoie3.Add(new pointRoad("case1", "case7")); roadsVoie3.Add(new pointRoad("case2", "case12"));
        roadsVoie3.Add(new pointRoad("case3", "case11")); roadsVoie3.Add(new pointRoad("case4", "case10"));
        roadsVoie3.Add(new pointRoad("case5", "case9")); roadsVoie3.Add(new pointRoad("case6", "case8"));
        roadsVoie4.Add(new pointRoad("case0", "case1")); roadsVoie4.Add(new pointRoad("case0", "case4"));
        roadsVoie4.Add(new pointRoad("case1", "case2")); roadsVoie4.Add(new pointRoad("case1", "case6"));
        roadsVoie4.Add(new pointRoad("case2", "case12")); roadsVoie4.Add(new pointRoad("case3", "case11"));
        roadsVoie4.Add(new pointRoad("case3", "case4")); roadsVoie4.Add(new pointRoad("case4", "case5"));
        roadsVoie4.Add(new pointRoad("case5", "case9")); roadsVoie4.Add(new pointRoad("case6", "case8"));
        roadsVoie4.Add(new pointRoad("case7", "case12")); roadsVoie4.Add(new pointRoad("case7", "case8"));
        roadsVoie4.Add(new pointRoad("case11", "case10")); roadsVoie4.Add(new pointRoad("case10", "case9"));
        roadsVoie5.Add(new pointRoad("case1", "case7")); roadsVoie5.Add(new pointRoad("case1", "case12"));
        roadsVoie5.Add(new pointRoad("case2", "case12")); roadsVoie5.Add(new pointRoad("case2", "case11"));
        roadsVoie5.Add(new pointRoad("case3", "case11")); roadsVoie5.Add(new pointRoad("case3", "case10"));
        roadsVoie5.Add(new pointRoad("case4", "case10")); roadsVoie5.Add(new pointRoad("case4", "case9"));
        roadsVoie5.Add(new pointRoad("case5", "case9")); roadsVoie5.Add(new pointRoad("case5", "case8"));
        roadsVoie5.Add(new pointRoad("case6", "case8")); roadsVoie5.Add(new pointRoad("case6", "case7"));
        roadsVoie6.Add(new pointRoad("case1", "case2")); roadsVoie6.Add(new pointRoad("case1", "case7"));
        roadsVoie6.Add(new pointRoad("case2", "case12")); roadsVoie6.Add(new pointRoad("case3", "case4"));
        roadsVoie6.Add(new pointRoad("case3", "case11")); roadsVoie6.Add(new pointRoad("case4", "case10"));
        roadsVoie6.Add(new pointRoad("case5", "case6")); roadsVoie6.Add(new pointRoad("case5", "case9"));
        roadsVoie6.Add(new pointRoad("case6", "case8"));
        roadsVoie7.Add(new pointRoad("case0", "case3")); roadsVoie7.Add(new pointRoad("case0", "case6"));
        roadsVoie7.Add(new pointRoad("case1", "case2")); roadsVoie7.Add(new pointRoad("case1", "case6"));
        roadsVoie7.Add(new pointRoad("case1", "case7")); roadsVoie7.Add(new pointRoad("case2", "case3"));
        roadsVoie7.Add(new pointRoad("case2", "case12")); roadsVoie7.Add(new pointRoad("case3", "case4"));
        roadsVoie7.Add(new pointRoad("case4", "case5")); roadsVoie7.Add(new pointRoad("case4", "case10"));
        roadsVoie7.Add(new pointRoad("case5", "case6")); roadsVoie7.Add(new pointRoad("case5", "case9"));
        roadsVoie7.Add(new pointRoad("case7", "case8")); roadsVoie7.Add(new pointRoad("case12", "case11"));
        roadsVoie7.Add(new pointRoad("case11", "case10")); roadsVoie7.Add(new pointRoad("case9", "case8"));
        roadsVoie8.Add(new pointRoad("case0", "case2")); roadsVoie8.Add(new pointRoad("case0", "case5"));
        roadsVoie8.Add(new pointRoad("case1", "case2")); roadsVoie8.Add(new pointRoad("case1", "case6"));
        roadsVoie8.Add(new pointRoad("case3", "case4")); roadsVoie8.Add(new pointRoad("case3", "case12"));
        roadsVoie8.Add(new pointRoad("case4", "case5")); roadsVoie8.Add(new pointRoad("case6", "case9"));
        roadsVoie8.Add(new pointRoad("case7", "case12")); roadsVoie8.Add(new pointRoad("case7", "case8"));
        roadsVoie8.Add(new pointRoad("case11", "case10")); roadsVoie8.Add(new pointRoad("case10", "case9"));
        roadsVoie9.Add(new pointRoad("case0", "case2")); roadsVoie9.Add(new pointRoad("case0", "case4"));
        roadsVoie9.Add(new pointRoad("case0", "case6")); roadsVoie9.Add(new pointRoad("case1", "case2"));
        roadsVoie9.Add(new pointRoad("case1", "case7")); roadsVoie9.Add(new pointRoad("case3", "case4"));
        roadsVoie9.Add(new pointRoad("case3", "case11")); roadsVoie9.Add(new pointRoad("case5", "case6"));
        roadsVoie9.Add(new pointRoad("case5", "case9"));
        roadsVoie10.Add(new pointRoad("case0", "case1")); roadsVoie10.Add(new pointRoad("case0", "case6"));
        roadsVoie10.Add(new pointRoad("case1", "case2")); roadsVoie10.Add(new pointRoad("case1", "case7"));
        roadsVoie10.Add(new pointRoad("case2", "case3")); roadsVoie10.Add(new pointRoad("case3", "case11"));
        roadsVoie10.Add(new pointRoad("case4", "case5")); roadsVoie10.Add(new pointRoad("case4", "case10"));
        roadsVoie10.Add(new pointRoad("case5", "case6")); roadsVoie10.Add(new pointRoad("case5", "case9"));
        roadsVoie10.Add(new pointRoad("case7", "case12")); roadsVoie10.Add(new pointRoad("case12", "case11"));
        roadsVoie10.Add(new pointRoad("case11", "case10")); roadsVoie10.Add(new pointRoad("case10", "case9"));
        roadsVoie10.Add(new pointRoad("case9", "case8")); roadsVoie10.Add(new pointRoad("case8", "case7"));
        //init variables
        crewsOpened = true;
        listEmplacementCrew.Add(60); listEmplacementCrew.Add(-460);
        listEmplacementCrew.Add(110); listEmplacementCrew.Add(-460);
        listEmplacementCrew.Add(160); listEmplacementCrew.Add(-460);
        listEmplacementCrew.Add(85); listEmplacementCrew.Add(-505);
        listEmplacementCrew.Add(135); listEmplacementCrew.Add(-505);
        // Crew use starts on the crew-effect branch of toggleCrewVessels.
        alliedBoatsUsable = false;
        canShowHelpPopup = true;
        // The pre-placed starting tile becomes tilesAdded[0]; it must be added before the loop
        // below, because generateRoad draws on the last element of tilesAdded.
        tilesAdded.Add(GameObject.Find("tuileRoseVents"));
        foreach (pointRoad road in roadsRoseVents)
        {
            generateRoad(road.pointA, road.pointB);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion

    #region GameManager Functions
    /// <summary>
    /// Any player number other than 1 is treated as player 2, here and in the three methods below.
    /// </summary>
    public void defineNation(int tempPlayer, int tempNation)
    {
        if (tempPlayer == 1)
        {
            n1Nation = tempNation;
        }
        else
        {
            n2Nation = tempNation;
        }
    }
    /// <summary>
    /// Appends rather than replaces, so captain ids must be given in play order and three times per
    /// player; initGameVariables and assignCaptainPortrait index into the resulting list.
    /// </summary>
    public void defineCaptains(int tempPlayer, int tempCapt)
    {
        if (tempPlayer == 1)
        {
            n1CaptOrder.Add(tempCapt);
        }
        else
        {
            n2CaptOrder.Add(tempCapt);
        }
    }
    /// <summary>
    /// Stores the one-based tile index that initTiles moves to the front of the draw pile for this
    /// player.
    /// </summary>
    public void defineFirstPlanet(int tempPlayer, int tempPlanet)
    {
        if (tempPlayer == 1)
        {
            n1FirstPla = tempPlanet;
        }
        else
        {
            n2FirstPla = tempPlanet;
        }
    }
    public int getCurrentNation(int tempPlayer)
    {
        if (tempPlayer == 1)
        {
            return n1Nation;
        }
        else
        {
            return n2Nation;
        }
    }
    #endregion

    #region Gameplay Menu
    /// <summary>
    /// Hides or shows the five in-game menu panels together; tile placement hides them
    /// (checkEmplacements) and initPhase3 shows them again.
    /// </summary>
    public void hideUI()
    {
        uiMenuCrew.SetActive(false);
        uiMenuBonus.SetActive(false);
        uiMenuHelp.SetActive(false);
        uiMenuActions.SetActive(false);
        uiMenuFinish.SetActive(false);
    }
    public void showUI()
    {
        uiMenuCrew.SetActive(true);
        uiMenuBonus.SetActive(true);
        uiMenuHelp.SetActive(true);
        uiMenuActions.SetActive(true);
        uiMenuFinish.SetActive(true);
    }
    #endregion

    #region Gameplay Functions
    /// <summary>
    /// Needs currentBoat set by selectBoat beforehand. The boat's _galionEvent performs the move;
    /// afterwards the destination is recorded and the buttons are re-evaluated against the new
    /// position.
    /// </summary>
    public void moveBoat(GameObject caseSelected)
    {
        this.currentBoat.GetComponentInChildren<_galionEvent>().defineMovement(caseSelected);
        this.currentCase = caseSelected;
        checkPossibilities();
        uiManager.clipOk.Play();
    }
    //Attacks
    public void findBoatAttacks()
    {
        // Finds the cell under the galleon with a 0.4-unit sphere around its box collider's
        // centre, then starts the attack search from every overlapping "case" cell. Range is
        // passed twice, and an empty list starts the search. Attacks always start from
        // currentGalion, not currentBoat.
        Collider[] hitColliders = Physics.OverlapSphere(currentGalion.GetComponentInChildren<BoxCollider>().bounds.center, 0.4f);
        foreach (Collider collider in hitColliders)
        {
            if (collider.transform.gameObject.tag == "case")
            {
                collider.transform.gameObject.GetComponent<_caseEvent>().findAttacks(currentBoatRange, currentBoatRange, new List<GameObject>());
            }
        }
    }
    /// <summary>
    /// Removes an opponent ship. Type 1 is the galleon: the opponent loses a captain, has no living
    /// captain and its galleon slot at index 0 becomes null. Any other type is a frigate whose slot
    /// is found through tempShip's parent.
    /// </summary>
    public void destroyShip(GameObject tempShip, int tempType)
    {
        if (tempType == 1)//galion
        {
            currentOpponentCapt--;
            currentOpponentCaptLive = 0;
            currentOpponentGalion = null;
            currentOpponentArmada[0] = null;
        }
        else//frigate
        {
            // tempShip must be a child of an object in currentOpponentArmada; its slot is set to
            // null instead of removed, so index 0 stays the galleon slot.
            currentOpponentArmada[currentOpponentArmada.IndexOf(tempShip.transform.parent.gameObject)] = null;
            currentOpponentFr--;
        }
        Destroy(tempShip);
        Debug.Log("Attack!");
        uiManager.clipCanon.Play();
    }
    /// <summary>
    /// Clears earlier highlights first, so only the moves of the current boat remain marked. It
    /// then finds the cell under currentBoat by a small sphere overlap, records it as currentCase
    /// and starts the road search with the movement budget.
    /// </summary>
    public void findBoatMoves()
    {
        clearRoads();
        Collider[] hitColliders = Physics.OverlapSphere(currentBoat.GetComponentInChildren<BoxCollider>().bounds.center, 0.4f);
        foreach (Collider collider in hitColliders)
        {
            if (collider.transform.gameObject.tag == "case")
            {
                currentCase = collider.transform.gameObject;
                collider.transform.gameObject.GetComponent<_caseEvent>().findRoads(currentBoatDeplacement, currentBoatDeplacement, null);
            }
        }
    }
    /// <summary>
    /// Draws one straight segment between two named cells of the last placed tile. The road's
    /// z-scale is set to the distance, its centre to the midpoint and LookAt aims its z axis at B.
    /// Example: A at (0,0,0) and B at (2,0,0) give z-scale 2, position (1,0,0) and a segment lying
    /// along x. Both names must be direct children of that tile.
    /// </summary>
    public void generateRoad(string caseA, string caseB)
    {
        Vector3 posA = tilesAdded[tilesAdded.Count - 1].transform.Find(caseA).transform.position;
        Vector3 posB = tilesAdded[tilesAdded.Count - 1].transform.Find(caseB).transform.position;
        Vector3 direction = posB - posA;
        GameObject tempRoad = Instantiate(road, new Vector3(0, 0, 0), Quaternion.identity);
        // Parenting puts the segment among the tile's children, which is where clearRoads looks
        // for road-tagged transforms.
        tempRoad.transform.parent = tilesAdded[tilesAdded.Count - 1].transform;
        tempRoad.transform.localScale = new Vector3(0.01f, 0.01f, direction.magnitude);
        tempRoad.transform.position = posA + direction / 2;
        tempRoad.transform.LookAt(posB);
        tempRoad.GetComponent<MeshRenderer>().material.color = Color.white;
    }
    /// <summary>
    /// Sets the boat that moveBoat, findBoatMoves and the bonus moves act on.
    /// </summary>
    public void selectBoat(GameObject boat)
    {
        this.currentBoat = boat;
    }
    //
    public void constructPlanet(GameObject tempCurrentCase)
    {
        // Builds a planet for the active player on the given cell, but only if both spice counts
        // cover the cell's costs; otherwise nothing is built, though the refresh below still runs.
        // Example: currentP 3 and currentV 1 against costs 2 and 1 leave 1 and 0 after building.
        int costPoivre = tempCurrentCase.GetComponentInChildren<_caseEvent>().costPoivre;
        int costVanille = tempCurrentCase.GetComponentInChildren<_caseEvent>().costVanille;
        if (currentP >= costPoivre && currentV >= costVanille)
        {
            currentPlanets.Add(Instantiate(Planet, tempCurrentCase.transform.position, Quaternion.identity));
            // The fresh instance has no parent, so its local x/z equal its world x/z; only the
            // height is changed to 0.1.
            currentPlanets[currentPlanets.Count - 1].transform.position = new Vector3(currentPlanets[currentPlanets.Count - 1].transform.localPosition.x, 0.1f, currentPlanets[currentPlanets.Count - 1].transform.localPosition.z);
            currentCasePlanets.Add(tempCurrentCase.GetComponentInChildren<_caseEvent>());
            currentP = currentP - costPoivre;
            currentV = currentV - costVanille;
            currentPla++;
            // A cell may already hold a planet. conquerPlanet offers only cells whose planet is
            // unconquered or owned by the other nation, so a conquered one here belongs to the
            // opponent and is taken out of the opponent's lists and count before it is destroyed.
            if (tempCurrentCase.GetComponentInChildren<_caseEvent>().planet != null)
            {
                if (tempCurrentCase.GetComponentInChildren<_caseEvent>().planet.GetComponentInChildren<_planetEvent>().conquered)
                {
                    currentOpponentPlanets.Remove(tempCurrentCase.GetComponentInChildren<_caseEvent>().planet);
                    currentOpponentCasePlanets.Remove(tempCurrentCase.GetComponentInChildren<_caseEvent>());
                    currentOpponentPla--;
                    Destroy(tempCurrentCase.GetComponentInChildren<_caseEvent>().planet);
                }
            }
            // The cell is linked to the new planet only after the old one has been dropped, and
            // beConquered then marks the new planet with the active nation and the cell's spice
            // type.
            tempCurrentCase.GetComponentInChildren<_caseEvent>().planet = currentPlanets[currentPlanets.Count - 1];
            tempCurrentCase.GetComponentInChildren<_caseEvent>().planet.GetComponentInChildren<_planetEvent>().beConquered(currentNation, tempCurrentCase, tempCurrentCase.GetComponentInChildren<_caseEvent>().spiceProduced);
        }
        // Refresh order matters: counts are redrawn, every control is switched off and highlights
        // removed, and checkPossibilities then re-enables controls against the reduced spice.
        updateRessources();
        clearPossibilities();
        clearRoads();
        checkPossibilities();
        // Five planets end the game through UI screen 9, checked after every build attempt.
        if (currentPla>=5)
        {
            uiManager.ingameUI(9);
        }
        uiManager.clipOk.Play();
    }
    //
    public void conquerPlanet()
    {
        // Starts conquest targeting: it highlights each own boat standing on a type 4 cell whose
        // planet is absent, unconquered or owned by the other nation, and only when both spice
        // counts cover that cell's costs. The spending and building are done later by
        // constructPlanet, not here.
        clearPossibilities();
        uiManager.ingameSelectHelp(35);
        canShowHelpPopup = false;
        foreach(GameObject boat in currentArmada)
        {
            if (boat!=null)
                {
                // Type 4 is the only cell type where conquest is offered.
                if (boat.GetComponentInChildren<_galionEvent>().currentCaseType==4)
                    {
                    if (boat.GetComponentInChildren<_galionEvent>().currentCaseObject != null)
                        {
                        GameObject currentCase = boat.GetComponentInChildren<_galionEvent>().currentCaseObject;
                        int costPoivre = currentCase.GetComponent<_caseEvent>().costPoivre;
                        int costVanille = currentCase.GetComponent<_caseEvent>().costVanille;
                        GameObject currentPlanet = currentCase.GetComponent<_caseEvent>().planet;
                        bool conquered = false;
                        // With no planet on the cell, nation stays 0 and conquered stays false, so
                        // the cell qualifies on the unconquered branch.
                        int nation = 0;
                        if (currentPlanet!=null)
                            {
                            conquered = currentPlanet.GetComponentInChildren<_planetEvent>().conquered;
                            nation = currentPlanet.GetComponentInChildren<_planetEvent>().nationOwned;
                            }
                        if ((conquered==true && nation!=currentNation) || (conquered == false))
                            {
                            if (currentP >= costPoivre && currentV >= costVanille)
                                {
                                boat.GetComponentInChildren<_galionEvent>().beActive();
                                boat.GetComponentInChildren<_galionEvent>().canConquer();
                                }
                            }
                        }
                    }
                }
        }
    }
    /// <summary>
    /// Same eligibility test as conquerPlanet, returning true if any boat qualifies.
    /// checkPossibilities uses it to enable the conquer button, so the two tests must stay
    /// identical or the button and the highlights disagree.
    /// </summary>
    public bool canConquer()
    {
        bool possible = false;
        foreach (GameObject boat in currentArmada)
        {
            if (boat != null)
            {
                if (boat.GetComponentInChildren<_galionEvent>().currentCaseType == 4)
                {
                    if (boat.GetComponentInChildren<_galionEvent>().currentCaseObject != null)
                    {
                        GameObject currentCase = boat.GetComponentInChildren<_galionEvent>().currentCaseObject;
                        int costPoivre = currentCase.GetComponent<_caseEvent>().costPoivre;
                        int costVanille = currentCase.GetComponent<_caseEvent>().costVanille;
                        GameObject currentPlanet = currentCase.GetComponent<_caseEvent>().planet;
                        bool conquered = false;
                        int nation = 0;
                        if (currentPlanet != null)
                        {
                            conquered = currentPlanet.GetComponentInChildren<_planetEvent>().conquered;
                            nation = currentPlanet.GetComponentInChildren<_planetEvent>().nationOwned;
                        }
                        if ((conquered == true && nation != currentNation) || (conquered == false))
                        {
                            if (currentP >= costPoivre && currentV >= costVanille)
                            {
                                possible = true;
                            }
                        }
                    }
                }
            }
        }
        return possible;
    }
    //Crafts
    public void constructFrigate(GameObject tempCase0, Vector3 tempPosition)
    {
        // Appends the new frigate after the galleon slot and tags it "Player"; boat type 2 matches
        // the frigate branch of destroyShip. The spawn position comes from the caller.
        currentArmada.Add(Instantiate(Frigate, tempPosition, Quaternion.identity));
        currentArmada[currentArmada.Count - 1].tag = "Player";
        currentArmada[currentArmada.Count - 1].GetComponentInChildren<_galionEvent>().defineBoat(currentNation, 2, 4, 0, 0);
        // Marking the cell type 9 takes this planet out of the choices buyFrigate and
        // canBuyFrigate consider, so each planet cell can launch only one frigate.
        tempCase0.GetComponentInChildren<_caseEvent>().currentType = 9;
        // Fixed cost of 2 from currentP, the same amount canBuyFrigate checks for.
        currentP -= 2;
        currentFr++;
        // Undoes the selection buyFrigate put on the active player's planets before the usual
        // refresh.
        foreach(GameObject planet in currentPlanets)
        {
            planet.GetComponentInChildren<_planetEvent>().clearPlanet(currentNation);
        }
        canShowHelpPopup = true;
        updateRessources();
        clearPossibilities();
        clearRoads();
        checkPossibilities();
        uiManager.clipOk.Play();
    }
    public void buyFrigate()
    {
        // Starts frigate placement: it clears controls, shows help 31, and marks each own planet
        // whose cell is not type 9 as a frigate choice (type 2 for selectAvailablePlanet).
        clearPossibilities();
        uiManager.ingameSelectHelp(31);
        canShowHelpPopup = false;
        foreach (_caseEvent planet in currentCasePlanets)
        {
            if (planet.currentType!=9)
            {
               selectAvailablePlanet(planet.planet, 2);
            }
        }
    }
    /// <summary>
    /// True only when currentP is at least 2, fewer than 2 frigates exist, and at least one own
    /// planet cell is not type 9. Example: P 3, Fr 1 and one free cell give true; the same with Fr
    /// 2 gives false.
    /// </summary>
    public bool canBuyFrigate()
    {
        bool possible = false;
        bool planetAvailable = false;
        foreach (_caseEvent planet in currentCasePlanets)
        {
            if (planet.currentType != 9)
            {
                planetAvailable = true;
            }
        }
        if (currentP >= 2 && currentFr < 2 && planetAvailable)
        {
            possible = true;
        }
        return possible;
    }
    //
    public void selectAvailablePlanet(GameObject tempPlanet, int type)
    {
        // Type 1 selects the planet for a galleon; any other value selects it for a frigate.
        if (type == 1)
        {
            tempPlanet.GetComponentInChildren<_planetEvent>().beSelectedGalion();
        }
        else
        {
            tempPlanet.GetComponentInChildren<_planetEvent>().beSelectedFrigate();
        }
    }
    //
    public bool canBuyFortress()
    {
        // Always returns false, so checkPossibilities keeps the fortress button disabled.
        bool possible = false;
        return possible;
    }
    //
    public void constructGalion(Vector3 tempPosition)
    {
        // Overwrites the galleon slot at index 0, so the fleet list must already contain that slot
        // (it stays as null after destroyShip). The captain comes from index 3 - currentCapt:
        // after one loss currentCapt is 2, so the second id in currentCaptOrder takes command.
        currentArmada[0] = Instantiate(Galion, tempPosition, Quaternion.identity);
        currentArmada[0].transform.position = new Vector3(currentArmada[0].transform.localPosition.x, 0.1f, currentArmada[0].transform.localPosition.z);
        currentArmada[0].GetComponentInChildren<_galionEvent>().defineBoat(currentNation, 1, 3, 1, currentCaptOrder[3-currentCapt]);
        currentGalion = currentArmada[0];
        currentCaptLive = currentCaptOrder[3-currentCapt];
        // Costs 2 from currentV, the amount canRebuildCaptain requires.
        currentV -= 2;
        // Clears the galleon selection on both players' planets, not only the active one's, before
        // the refresh.
        foreach(GameObject planet in n1Planets)
        {
            planet.GetComponentInChildren<_planetEvent>().clearPlanet(1);
        }
        foreach (GameObject planet in n2Planets)
        {
            planet.GetComponentInChildren<_planetEvent>().clearPlanet(2);
        }
        updateRessources();
        clearPossibilities();
        clearRoads();
        checkPossibilities();
        uiManager.clipOk.Play();
    }
    public void buyGalion()
    {
        // Starts galleon placement by offering every own planet, with no filter on cell type,
        // unlike buyFrigate.
        clearPossibilities();
        uiManager.ingameSelectHelp(33);
        canShowHelpPopup = false;
        foreach (GameObject planet in currentPlanets)
        {
            selectAvailablePlanet(planet, 1);
        }
    }
    //Captain
    public bool canRebuildCaptain()
    {
        // A new captain is possible only with currentV at least 2, no living captain (destroyShip
        // sets it to 0) and at least one captain left.
        bool possible = false;
        if (currentV >= 2 && currentCaptLive < 1 && currentCapt >= 1)
        {
            possible = true;
        }
        return possible;
    }
    //Crew
    public void constructCrew(int tempCrew)
    {
        // Adds a crew of the chosen type through collectNewCrew, which adds nothing once eight are
        // held, then charges 2 from currentP as checked by canBuyNewCrew. clearCrewPositions lays
        // out the new button with the rest.
        collectNewCrew(currentNation, tempCrew);
        currentP -= 2;
        uiManager.ingameUI(0);
        updateRessources();
        clearPossibilities();
        clearRoads();
        clearCrewPositions();
        checkPossibilities();
        uiManager.clipOk.Play();
    }
    public void buyCrew()
    {
        // Instead of highlighting board objects, it opens UI screen 7, where the crew type is
        // chosen.
        clearPossibilities();
        uiManager.ingameSelectHelp(34);
        canShowHelpPopup = false;
        clearRoads();
        uiManager.ingameUI(7);
    }
    public bool canBuyNewCrew()
    {
        bool possible = false;
        // Counts entries of currentCrews. Used crews are removed from that list in
        // toggleCrewVessels, so using a crew frees a slot.
        if (currentP >= 2 && currentCrews.Count < 8)
        {
            possible = true;
        }
        return possible;
    }
    //
    public void rotateTile()
    {
        // Only the next tile of the pile turns, only in the tile phase with placements left. Each
        // press adds 60 degrees about y, so six presses bring it back to its start.
        if (currentAction == 1 && turnTiles>0 && tilesLeft.Count>0)
        {
            tilesLeft[0].transform.Rotate(new Vector3(0, 60, 0));
            uiManager.clipOk.Play();
        }
    }
    public void putTile(GameObject newEmplacement)
    {
        // Placement is allowed in tile phase 1 or during opening setup (currentTurn 0), and only
        // while placements remain for this turn and tiles are left.
        if (currentAction == 1 || currentTurn == 0)
        {
            if (turnTiles > 0)
            {
                if (tilesLeft.Count > 0)
                {
                    // The tile was parented to the camera for preview, so it is detached, its x/z
                    // tilt from the preview is dropped while its y turn is kept, and it is moved
                    // onto the chosen slot.
                    tilesLeft[0].transform.parent = null;
                    tilesLeft[0].transform.localPosition = new Vector3(0, 0, 0);
                    tilesLeft[0].transform.localEulerAngles = new Vector3(0, tilesLeft[0].transform.localEulerAngles.y, 0);
                    tilesLeft[0].transform.position = newEmplacement.transform.position;
                    
                    // Each cell compares itself with the tiles already on the board; this runs
                    // before the new tile is added to tilesAdded, so a tile never meets its own
                    // cells.
                    foreach (Transform transform in tilesLeft[0].transform)
                    {
                        if (transform.tag == "case")
                        {
                            transform.GetComponent<_caseEvent>().findDoublons(tilesAdded);
                        }
                    }
                    // Moving the tile into tilesAdded first is required, because generateRoad
                    // draws on the last element of tilesAdded.
                    tilesAdded.Add(tilesLeft[0]);
                    tilesLeft.RemoveAt(0);
                    //Generation des roads /!\
                    List<pointRoad> listRoads = new List<pointRoad>();
                    // Instance names are the prefab name plus "(Clone)". A name matching none of
                    // these checks leaves listRoads empty, and the tile gets no roads.
                    if (tilesAdded[tilesAdded.Count-1].transform.name == "tuileApollas(Clone)")
                    {
                        listRoads = roadsApollas;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileDemodamas(Clone)")
                    {
                        listRoads = roadsDemodamas;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileEratostenes(Clone)")
                    {
                        listRoads = roadsEratostenes;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileHecataeus(Clone)")
                    {
                        listRoads = roadsHecataeus;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileHiparcus(Clone)")
                    {
                        listRoads = roadsHiparcus;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuilePatrocles(Clone)")
                    {
                        listRoads = roadsPatrocles;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuilePosidonus(Clone)")
                    {
                        listRoads = roadsPosidonus;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuilePytheas(Clone)")
                    {
                        listRoads = roadsPytheas;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie1(Clone)")
                    {
                        listRoads = roadsVoie1;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie2(Clone)")
                    {
                        listRoads = roadsVoie2;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie3(Clone)")
                    {
                        listRoads = roadsVoie3;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie4(Clone)")
                    {
                        listRoads = roadsVoie4;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie5(Clone)")
                    {
                        listRoads = roadsVoie5;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie6(Clone)")
                    {
                        listRoads = roadsVoie6;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie7(Clone)")
                    {
                        listRoads = roadsVoie7;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie8(Clone)")
                    {
                        listRoads = roadsVoie8;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie9(Clone)")
                    {
                        listRoads = roadsVoie9;
                    }
                    if (tilesAdded[tilesAdded.Count - 1].transform.name == "tuileVoie10(Clone)")
                    {
                        listRoads = roadsVoie10;
                    }
                    foreach (pointRoad road in listRoads)
                    {
                        generateRoad(road.pointA, road.pointB);
                    }
                    // The used slot is destroyed so it cannot take a second tile.
                    Destroy(newEmplacement);
                    // turnTiles is set to 2 by initTiles and to min(2, tiles left) by nextAction,
                    // and it counts placements left in this turn.
                    turnTiles--;
                    // Trace of setup: initTiles opens Emplacement1 for player 1 with turnTiles 2.
                    // The first placement leaves 1, so checkEmplacements(2) switches to player 2
                    // at Emplacement4; the second leaves 0, and UI screen 1 follows. In normal
                    // play, the last placement hides the slots and advances to phase 2.
                    if (turnTiles <= 0)
                    {
                        uiManager.setup(0);
                        if (currentTurn != 0)
                        {
                            uiRotate.GetComponent<Button>().interactable = false;
                            clearEmplacements();
                            nextAction();
                        }
                        else
                        {
                            uiManager.ingameUI(1);
                        }
                    }
                    else
                    {
                        if (currentTurn != 0)
                        {
                            if (currentAction == 1 && currentTurn != 0)
                            {
                                // In normal play, slots near any placed tile are shown again and
                                // the next tile is brought into view.
                                checkEmplacements(3);
                            }
                        }
                        else
                        {
                            uiManager.chooseNext(7);
                            checkEmplacements(2);
                        }
                    }
                }
                uiManager.clipOk.Play();
            }
        }
    }
    /// <summary>
    /// Applies the crew named by crewSelected. Each crew type lowers its own count, and every type
    /// also raises the used-this-turn count, lowers the total, and destroys and removes its button.
    /// Crews 2 to 5 act on currentGalion.
    /// </summary>
    public void toggleCrewVessels()
    {
        // With the flag set, this branch re-enables every own boat through canBeUsed instead of
        // applying a crew effect.
        if(alliedBoatsUsable)//bonus
        {
            foreach (GameObject boat in currentArmada)
            {
                if (boat != null)//on desactive les boutons donc toggle pour réactiver
                {
                    boat.GetComponentInChildren<_galionEvent>().canBeUsed();
                }
            }
            alliedBoatsUsable = true;
        }
        else
        {
            // Crew 1 raises currentC1used, so each later spice collection this turn tries one more
            // increment.
            if (crewSelected.transform.name == "btnCrew1(Clone)")
            {
                currentC1used++;
                currentC1--;
                Debug.Log("Ressource");
                uiManager.clipOk.Play();

            }
            if (crewSelected.transform.name == "btnCrew2(Clone)")
            {
                currentGalion.GetComponentInChildren<_galionEvent>().addMoreBonus();
                currentC2--;
                Debug.Log("Bonus");
                uiManager.clipOk.Play();

            }
            if (crewSelected.transform.name == "btnCrew3(Clone)")
            {
                currentGalion.GetComponentInChildren<_galionEvent>().addDefense();
                currentC3--;
                Debug.Log("Defense");
                uiManager.clipOk.Play();

            }
            if (crewSelected.transform.name == "btnCrew4(Clone)")
            {
                currentGalion.GetComponentInChildren<_galionEvent>().usedCrew = true;
                // Crew 4 marks the galleon as having used a crew and passes a newly created, empty
                // GameObject to defineMovement as the target.
                currentGalion.GetComponentInChildren<_galionEvent>().defineMovement(new GameObject());
                currentC4--;
                Debug.Log("Teleport");
                uiManager.clipOk.Play();

            }
            if (crewSelected.transform.name == "btnCrew5(Clone)")
            {
                currentGalion.GetComponentInChildren<_galionEvent>().addCompetence();
                currentC5--;
                Debug.Log("Aptitude");
                uiManager.clipOk.Play();

            }
            // This else pairs only with the crew 6 check, so crews 1 to 5 all refresh controls and
            // counts here. Crew 6 instead switches to attack targeting from the galleon, and the
            // damage is left to the boat component.
            if (crewSelected.transform.name == "btnCrew6(Clone)")
            {
                clearPossibilities();
                uiManager.ingameSelectHelp(36);
                canShowHelpPopup = false;
                findBoatAttacks();
                currentC6--;
                //crew->attaque ok->dégats à la reponsabilité du GalionEvent
            }
            else
            {
                checkPossibilities();
                updateRessources();
            }
            currentCused++;
            currentC--;
            Destroy(crewSelected);
            // Unity runs Destroy at the end of the frame, so the reference is still valid for
            // Remove on the next line.
            currentCrews.Remove(crewSelected);
        }
    }
    /// <summary>
    /// All six crew handlers are identical: they disable every crew button of both players, then
    /// apply whichever crew crewSelected names. The handler's name does not choose the effect.
    /// </summary>
    public void useBanker()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    public void useCook()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    public void useHelmsman()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    public void useFirstmate()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    public void useGovernor()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    public void useGunner()
    {
        unactiveCrews();
        toggleCrewVessels();
    }
    //
    public void toggleBonusVessels()
    {
        // Two-step bonus use. On the first call it prepares targets: bonus 1 marks own boats,
        // bonus 2 marks the opponent's boats, and bonus 3 opens spice choice screen 5. On the
        // second call it applies the effect to currentBoat or to the chosen spice. So selectBoat,
        // or the spice choice, must happen between the two calls.
        if (!bonusBoatsToggle)
        {
            clearPossibilities();
            clearRoads();
            if (bonusSelected.transform.name == "btnBonus1(Clone)")
            {
                clearPossibilities();
                uiManager.ingameSelectHelp(37);
                canShowHelpPopup = false;
                foreach (GameObject boat in currentArmada)
                {
                    if (boat != null)
                    {
                        boat.GetComponentInChildren<_galionEvent>().beActive();
                        boat.GetComponentInChildren<_galionEvent>().beSelected();
                        boat.GetComponentInChildren<_galionEvent>().canBeBonused();
                    }
                }
                // The type count drops on the first step, before the effect is applied on the
                // second.
                currentB1--;
                bonusBoatsToggle = true;
            }
            if (bonusSelected.transform.name == "btnBonus2(Clone)")
            {
                clearPossibilities();
                uiManager.ingameSelectHelp(38);
                canShowHelpPopup = false;
                foreach (GameObject boat in currentOpponentArmada)
                {
                    if (boat != null)
                    {
                        boat.GetComponentInChildren<_galionEvent>().beActive();
                        boat.GetComponentInChildren<_galionEvent>().beSelected();
                        boat.GetComponentInChildren<_galionEvent>().canBeBonused();
                    }
                }
                currentB2--;
                bonusBoatsToggle = true;
            }
            if (bonusSelected.transform.name == "btnBonus3(Clone)")
            {
                uiManager.ingameUI(5);
                currentB3--;
                bonusBoatsToggle = true;
            }
            // The total drops on the first step whichever type was selected.
            currentB--;
        }
        else
        {
            if (bonusSelected.transform.name == "btnBonus1(Clone)")
            {
                clearPossibilities();
                clearRoads();
                //Bonus emplacement
                currentBoatDeplacement = 3;
                currentBoat.GetComponentInChildren<_galionEvent>().selectColor();
                currentBoat.GetComponentInChildren<_galionEvent>().beActive();
                findBoatMoves();
            }
            if (bonusSelected.transform.name == "btnBonus2(Clone)")
            {
                clearPossibilities();
                clearRoads();
                // Bonus 2 gives a 1-cell move unless the boat is marked unmovable, and it also
                // blocks the boat when currentCanBlock is set.
                if (!currentBoat.GetComponentInChildren<_galionEvent>().compUnmovable)
                {
                    //Bonus boat
                    currentBoatDeplacement = 1;
                    currentBoat.GetComponentInChildren<_galionEvent>().selectColor();
                    currentBoat.GetComponentInChildren<_galionEvent>().beActive();
                    findBoatMoves();
                    if (currentCanBlock)
                    {
                        currentBoat.GetComponentInChildren<_galionEvent>().compBlocked = true;
                    }
                }
            }
            if (bonusSelected.transform.name == "btnBonus3(Clone)")
            {
                clearPossibilities();
                clearRoads();
                //Bonus marchandise
                if (uiManager.currentSelectedSpice == 1)
                {
                    collectPoivre();
                }
                if (uiManager.currentSelectedSpice == 2)
                {
                    collectVanille();
                }
                uiManager.hideBonuscargo();
            }
            // Resetting the flag returns the flow to step one for the next bonus; the used button
            // is then destroyed and removed from the list.
            bonusBoatsToggle = false;
            Destroy(bonusSelected);
            currentBonus.Remove(bonusSelected);
            updateRessources();
            checkPossibilities();
            uiManager.clipOk.Play();
        }
    }
    /// <summary>
    /// Locks every bonus button of both players before running the selected bonus step.
    /// </summary>
    public void useBonus()
    {
        unactiveBonus();
        toggleBonusVessels();
    }
    /// <summary>
    /// Disables the bonus buttons of both players, not only the active one's.
    /// </summary>
    public void unactiveBonus()
    {
        foreach (GameObject bonus in n1Bonus)
        {
            if (bonus != null)
            {
                bonus.GetComponent<Button>().interactable = false;
            }
        }
        foreach (GameObject bonus in n2Bonus)
        {
            if (bonus != null)
            {
                bonus.GetComponent<Button>().interactable = false;
            }
        }
    }
    //Display Crews and bonus
    public void clearBonusPositions()
    {
        // i counts only non-null entries, so gaps left in the list do not leave empty slots on
        // screen. A fourth or later bonus is not moved.
        int i = 1;
        foreach (GameObject bonus in currentBonus)
        {
            if (bonus != null)
            {
                if (i == 1)
                {
                    bonus.transform.position = uiBonusOff1.transform.position;
                }
                if (i == 2)
                {
                    bonus.transform.position = uiBonusOff2.transform.position;
                }
                if (i == 3)
                {
                    bonus.transform.position = uiBonusOff3.transform.position;
                }
                i++;
            }
        }
    }
    /// <summary>
    /// showBonus and hideBonus activate or deactivate every entry of the active player's bonus
    /// list; initTurn hides one player's buttons before loading the other's.
    /// </summary>
    public void showBonus()
    {
        foreach (GameObject bonus in currentBonus)
        {
            bonus.SetActive(true);
        }
    }
    public void hideBonus()
    {
        foreach (GameObject bonus in currentBonus)
        {
            bonus.SetActive(false);
        }
    }
    /// <summary>
    /// Disables the crew buttons of both players so no other crew can be used while one is being
    /// applied.
    /// </summary>
    public void unactiveCrews()
    {
        foreach (GameObject crew in n1Crews)
        {
            if (crew != null)
            {
                crew.GetComponent<Button>().interactable = false;
            }
        }
        foreach (GameObject crew in n2Crews)
        {
            if (crew != null)
            {
                crew.GetComponent<Button>().interactable = false;
            }
        }
    }
    public void clearCrewPositions()
    {
        // Same layout rule as the bonus buttons: the Nth non-null crew goes to anchor N, and a
        // ninth or later crew keeps its position.
        int i = 1;
        foreach (GameObject crew in currentCrews)
        {
            if (crew != null)
            {
                if (i == 1)
                {
                    crew.transform.position = uiCrewOff1.transform.position;
                }
                if (i == 2)
                {
                    crew.transform.position = uiCrewOff2.transform.position;
                }
                if (i == 3)
                {
                    crew.transform.position = uiCrewOff3.transform.position;
                }
                if (i == 4)
                {
                    crew.transform.position = uiCrewOff4.transform.position;
                }
                if (i == 5)
                {
                    crew.transform.position = uiCrewOff5.transform.position;
                }
                if (i == 6)
                {
                    crew.transform.position = uiCrewOff6.transform.position;
                }
                if (i == 7)
                {
                    crew.transform.position = uiCrewOff7.transform.position;
                }
                if (i == 8)
                {
                    crew.transform.position = uiCrewOff8.transform.position;
                }
                i++;
            }
        }
    }
    /// <summary>
    /// showCrews and hideCrews activate or deactivate every crew button of the active player, and
    /// initTurn hides the old player's set before swapping.
    /// </summary>
    public void showCrews()
    {
        foreach (GameObject crew in currentCrews)
        {
            crew.SetActive(true);
        }
    }
    public void hideCrews()
    {
        foreach (GameObject crew in currentCrews)
        {
            crew.SetActive(false);
        }
    }
    //UI Buttons
    public void clearPossibilities()
    {
        // Puts every interactive element into its off state: the help popup, the bonus and crew
        // buttons, both fleets, the planet selections, and the five action buttons, whose labels
        // are dimmed to alpha 128. Callers follow it with checkPossibilities to turn back on what
        // is allowed.
        canShowHelpPopup = true;
        uiManager.hideHelppopup();
        foreach (GameObject bonus in currentBonus)
        {
            if (bonus != null)
            {
                bonus.GetComponent<Button>().interactable = false;
            }
        }
        foreach (GameObject crew in currentCrews)
        {
            if (crew != null)
            {
                crew.GetComponent<Button>().interactable = false;
            }
        }
        foreach (GameObject galion in currentArmada)
        {
            if (galion != null)
            {
                galion.GetComponentInChildren<_galionEvent>().unActive();
            }
        }
        foreach (GameObject galion in currentOpponentArmada)
        {
            if (galion != null)
            {
                galion.GetComponentInChildren<_galionEvent>().unActive();
            }
        }
        foreach (GameObject planet in currentPlanets)
        {
            planet.GetComponentInChildren<_planetEvent>().clearPlanet(currentNation);
        }
        uiFrigate.GetComponent<Button>().interactable = false;
        uiFrigate.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
        uiFortress.GetComponent<Button>().interactable = false;
        uiFortress.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
        uiRebuild.GetComponent<Button>().interactable = false;
        uiRebuild.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
        uiNewCrew.GetComponent<Button>().interactable = false;
        uiNewCrew.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
        uiConquer.GetComponent<Button>().interactable = false;
        uiConquer.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
    }
    public void checkPossibilities()
    {
        // Button layout is refreshed on every call; only in action phase 3 are controls enabled.
        // The indicator slots below are updated in every phase.
        clearBonusPositions();
        clearCrewPositions();
        if (currentAction == 3)
            {
                foreach (GameObject bonus in currentBonus)
                {
                    if (bonus != null)
                    {
                        bonus.SetActive(true);
                        bonus.GetComponent<Button>().interactable = true;
                    }
                }
                foreach (GameObject crew in currentCrews)
                {
                    // Crew buttons are enabled only while the galleon slot is filled, because
                    // crews 2 to 6 act on currentGalion.
                    if ((crew != null) && (currentArmada[0]!=null))
                    {
                        crew.SetActive(true);
                        crew.GetComponent<Button>().interactable = true;
                    }
                }
                foreach (GameObject galion in currentArmada)
                {
                    if (galion != null)
                    {
                        galion.GetComponentInChildren<_galionEvent>().beActive();
                    }
                }
                // Each action button is enabled with a full-opacity label when its canX test
                // passes, and disabled and dimmed otherwise.
                if (canBuyFrigate())
                {
                    uiFrigate.GetComponent<Button>().interactable = true;
                    uiFrigate.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    uiFrigate.GetComponent<Button>().interactable = false;
                    uiFrigate.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
                }
                if (canBuyFortress())
                {
                    uiFortress.GetComponent<Button>().interactable = true;
                    uiFortress.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    uiFortress.GetComponent<Button>().interactable = false;
                    uiFortress.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
                }
                if (canRebuildCaptain())
                {
                    uiRebuild.GetComponent<Button>().interactable = true;
                    uiRebuild.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    uiRebuild.GetComponent<Button>().interactable = false;
                    uiRebuild.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
                }
                if (canBuyNewCrew())
                {
                    uiNewCrew.GetComponent<Button>().interactable = true;
                    uiNewCrew.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    uiNewCrew.GetComponent<Button>().interactable = false;
                    uiNewCrew.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
                }
                if (canConquer())
                {
                    uiConquer.GetComponent<Button>().interactable = true;
                    uiConquer.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 255);
                }
                else
                {
                    uiConquer.GetComponent<Button>().interactable = false;
                    uiConquer.GetComponentInChildren<Text>().color = new Color32(255, 255, 255, 128);
                }
            }
        // Indicator slots are drawn by alpha only: 255 shows a slot and 0 hides it. Example:
        // currentFr 1 shows the first frigate slot and hides the second.
        if (currentFr <= 0)
        {
            GameObject.Find("uiActiveFrigateOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveFrigateOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentFr <= 1)
        {
            GameObject.Find("uiActiveFrigateOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveFrigateOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            GameObject.Find("uiActiveFrigateOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveFrigateOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (currentFo <= 0)
        {
            GameObject.Find("uiActiveFortressOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveFortressOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentFo <= 1)
        {
            GameObject.Find("uiActiveFortressOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveFortressOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            GameObject.Find("uiActiveFortressOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveFortressOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        // Shows up to three used-crew slots; three or more uses fill all three.
        if (currentCused <= 0)
        {
            GameObject.Find("uiActiveCrewOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCrewOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCrewOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentCused <= 1)
        {
            GameObject.Find("uiActiveCrewOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCrewOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCrewOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentCused <= 2)
        {
            GameObject.Find("uiActiveCrewOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCrewOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCrewOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            GameObject.Find("uiActiveCrewOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCrewOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCrewOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        // Example: currentPla 3 shows planet slots 1 to 3 and hides 4 and 5; five or more show all
        // five.
        if (currentPla <= 0)
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentPla <= 1)
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentPla <= 2)
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentPla <= 3)
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentPla <= 4)
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            GameObject.Find("uiActivePlanetOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn4").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActivePlanetOn5").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        // Remaining captains, up to three slots.
        if (currentCapt <= 0)
        {
            GameObject.Find("uiActiveCaptainOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCaptainOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCaptainOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentCapt <= 1)
        {
            GameObject.Find("uiActiveCaptainOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCaptainOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiActiveCaptainOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else if (currentCapt <= 2)
        {
            GameObject.Find("uiActiveCaptainOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCaptainOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCaptainOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
        else
        {
            GameObject.Find("uiActiveCaptainOn1").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCaptainOn2").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            GameObject.Find("uiActiveCaptainOn3").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
    }
    /// <summary>
    /// Removes every movement and attack highlight: it destroys the listPilotis objects, clears the
    /// highlight state of every cell and road on every placed tile, and resets boat colours.
    /// </summary>
    public void clearRoads()
    {
        foreach (GameObject pilotis in listPilotis)
        {
            Destroy(pilotis);
        }
        listPilotis = new List<GameObject>();
        if (tilesAdded.Count > 0)
        {
            foreach (GameObject tile in tilesAdded)
            {
                foreach (Transform transform in tile.transform)
                {
                    if (transform.tag == "case")
                    {
                        transform.GetComponentInChildren<_caseEvent>().clearRoads();
                    }
                    if (transform.tag == "road")
                    {
                        transform.GetComponentInChildren<_roadEvent>().clearRoads();
                    }
                }
            }
            // Boat colours are cleared through the stored fleet lists, guarded by the size of the
            // current lists.
            if (currentArmada.Count > 0)
            {
                foreach (GameObject boat in n1Flotte)
                {
                    if (boat != null)
                    {
                        boat.GetComponentInChildren<_galionEvent>().clearColor();
                    }
                }
            }
            if (currentOpponentArmada.Count > 0)
            {
                foreach (GameObject boat in n2Flotte)
                {
                    if (boat != null)
                    {
                        boat.GetComponentInChildren<_galionEvent>().clearColor();
                    }
                }
            }
            // The conquer button is switched off as well; checkPossibilities turns it back on when
            // canConquer allows.
            uiConquer.GetComponent<Button>().interactable = false;
        }
    }
    //Sorties galions
    public void collectRessources()
    {
        // Starting values are saved first so that only this collection's gains are shown on the
        // phase 2 screen.
        int pBefore = currentP;
        int vBefore = currentV;
        int b1Before = currentB1;
        int b2Before = currentB2;
        int b3Before = currentB3;
        foreach (GameObject galion in currentArmada)
        {
            if (galion != null)
            {
                // A boat's cell type picks its income: type 1 draws 1 + currentMoreBonus bonus
                // cards, type 2 gives pepper, type 3 gives vanilla. Each planet then adds the
                // spice it produces, 1 or 2.
                if (galion.GetComponentInChildren<_galionEvent>().currentCaseType == 1)
                {
                    collectBonus(galion.GetComponentInChildren<_galionEvent>().currentMoreBonus());
                }
                if (galion.GetComponentInChildren<_galionEvent>().currentCaseType == 2)
                {
                    collectPoivre();
                }
                if (galion.GetComponentInChildren<_galionEvent>().currentCaseType == 3)
                {
                    collectVanille();
                }
            }
        }
        foreach(GameObject planet in currentPlanets)
        {
            if (planet.GetComponentInChildren<_planetEvent>().spiceProduced==1)
            {
                collectPoivre();
            }
            if (planet.GetComponentInChildren<_planetEvent>().spiceProduced == 2)
            {
                collectVanille();
            }
        }

        // Gains are shown as "x" plus the difference. Example: currentP 4 before and two spice
        // collections with currentC1used 0 reach 5, then stop at the cap, so the screen shows x1.
        GameObject.Find("phase2nums1").GetComponent<Text>().text = "x" + (currentP - pBefore).ToString();
        GameObject.Find("phase2nums2").GetComponent<Text>().text = "x" + (currentV - vBefore).ToString();
        GameObject.Find("phase2numb1").GetComponent<Text>().text = "x" + (currentB1 - b1Before).ToString();
        GameObject.Find("phase2numb2").GetComponent<Text>().text = "x" + (currentB2 - b2Before).ToString();
        GameObject.Find("phase2numb3").GetComponent<Text>().text = "x" + (currentB3 - b3Before).ToString();
    }
    private void collectBonus(int tempMoreBonus)
    {
        // Draws tempMoreBonus + 1 times, and each draw happens only while fewer than 3 bonuses are
        // held. Random.Range with int bounds excludes the upper bound, so the type is 1, 2 or 3.
        for (int i = 0; i < tempMoreBonus + 1; i++)
        {
            if (currentB < 3)
            {
                GameObject tempBonus = null;
                currentB++;
                int newBonus = Random.Range(1, 4);
                if (newBonus == 1)
                {
                    currentB1++;
                    tempBonus = Instantiate(uiBonus1, Vector3.zero, Quaternion.identity);
                }
                if (newBonus == 2)
                {
                    currentB2++;
                    tempBonus = Instantiate(uiBonus2, Vector3.zero, Quaternion.identity);
                }
                if (newBonus == 3)
                {
                    currentB3++;
                    tempBonus = Instantiate(uiBonus3, Vector3.zero, Quaternion.identity);
                }
                currentBonus.Add(tempBonus);
                // Clicking a bonus button opens action 3 on the UI manager, and hovering shows its
                // popup. newBonus and tempBonus are declared inside the loop, so each lambda
                // captures the values of its own draw.
                currentBonus[currentBonus.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                {
                    uiManager.ingameActions(3);
                }
                );
                EventTrigger trigger = currentBonus[currentBonus.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerEnter;
                entry.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.ingameSelectBonus(newBonus, tempBonus);
                }
                );
                trigger.triggers.Add(entry);
                EventTrigger triggerOff = currentBonus[currentBonus.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entryOff = new EventTrigger.Entry();
                entryOff.eventID = EventTriggerType.PointerExit;
                entryOff.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.hideBonuspopup();
                }
                );
                triggerOff.triggers.Add(entryOff);
                // The new button goes under the bonus panel and stays inactive until showBonus or
                // checkPossibilities activates it.
                currentBonus[currentBonus.Count - 1].transform.SetParent(uiBonus.transform);
                currentBonus[currentBonus.Count - 1].SetActive(false);
            }
        }
    }
    private void collectPoivre()
    {
        // Tries 1 + currentC1used increments and skips any that would pass 5. Example: currentP 4
        // with currentC1used 2 makes three tries, only the first succeeds, and currentP ends at 5.
        // collectVanille follows the same rule for currentV.
        for (int i = 0; i < currentC1used + 1; i++)
        {
            if (currentP < 5)
            {
                currentP++;
            }
        }
    }
    private void collectVanille()
    {
        for (int i = 0; i < currentC1used + 1; i++)
        {
            if (currentV < 5)
            {
                currentV++;
            }
        }
    }
    //
    public void collectNewCrew(int tempNation, int tempCrewType)
    {
        // Adds a crew of type 1 to 6 to the active player's current* lists and counts, up to eight
        // in total, and wires its click and hover handlers like collectBonus. The new button is
        // parented under the crew panel and left inactive until shown.
        if (currentC < 8)
        {
            GameObject tempCrew = null;
            currentC++;
            if (tempCrewType == 1)
            {
                currentC1++;
                tempCrew = Instantiate(uiCrew1, Vector3.zero, Quaternion.identity);
            }
            if (tempCrewType == 2)
            {
                currentC2++;
                tempCrew = Instantiate(uiCrew2, Vector3.zero, Quaternion.identity);
            }
            if (tempCrewType == 3)
            {
                currentC3++;
                tempCrew = Instantiate(uiCrew3, Vector3.zero, Quaternion.identity);
            }
            if (tempCrewType == 4)
            {
                currentC4++;
                tempCrew = Instantiate(uiCrew4, Vector3.zero, Quaternion.identity);
            }
            if (tempCrewType == 5)
            {
                currentC5++;
                tempCrew = Instantiate(uiCrew5, Vector3.zero, Quaternion.identity);
            }
            if (tempCrewType == 6)
            {
                currentC6++;
                tempCrew = Instantiate(uiCrew6, Vector3.zero, Quaternion.identity);
            }
            currentCrews.Add(tempCrew);
            currentCrews[currentCrews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
            {
                uiManager.ingameActions(2);
            }
            );
            EventTrigger trigger = currentCrews[currentCrews.Count - 1].GetComponentInChildren<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerEnter;
            entry.callback.AddListener(delegate (BaseEventData data)
            {
                uiManager.ingameSelectCrew(tempCrewType, tempCrew);
            }
            );
            trigger.triggers.Add(entry);
            EventTrigger triggerOff = currentCrews[currentCrews.Count - 1].GetComponentInChildren<EventTrigger>();
            EventTrigger.Entry entryOff = new EventTrigger.Entry();
            entryOff.eventID = EventTriggerType.PointerExit;
            entryOff.callback.AddListener(delegate (BaseEventData data)
            {
                uiManager.hideCrewpopup();
            }
            );
            triggerOff.triggers.Add(entryOff);
            currentCrews[currentCrews.Count - 1].transform.SetParent(uiCrews.transform);
            currentCrews[currentCrews.Count - 1].SetActive(false);
        }
    }
    //
    public void collectCrew(int tempNation, int tempCrewType)
    {
        if (tempNation == 1)
        {
            if (n1C < 8)
            {
                GameObject tempCrew1 = null;
                n1C++;
                if (tempCrewType == 1)
                {
                    n1C1++;
                    tempCrew1 = Instantiate(uiCrew1, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    { 
                        GameObject.Find("crewNum1").GetComponentInChildren<Text>().text = n1C1.ToString();
                    }
                }
                if (tempCrewType == 2)
                {
                    n1C2++;
                    tempCrew1 = Instantiate(uiCrew2, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum2").GetComponentInChildren<Text>().text = n1C2.ToString();
                    }
                }
                if (tempCrewType == 3)
                {
                    n1C3++;
                    tempCrew1 = Instantiate(uiCrew3, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum3").GetComponentInChildren<Text>().text = n1C3.ToString();
                    }
                }
                if (tempCrewType == 4)
                {
                    n1C4++;
                    tempCrew1 = Instantiate(uiCrew4, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum4").GetComponentInChildren<Text>().text = n1C4.ToString();
                    }
                }
                if (tempCrewType == 5)
                {
                    n1C5++;
                    tempCrew1 = Instantiate(uiCrew5, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum5").GetComponentInChildren<Text>().text = n1C5.ToString();
                    }
                }
                if (tempCrewType == 6)
                {
                    n1C6++;
                    tempCrew1 = Instantiate(uiCrew6, Vector3.zero, Quaternion.identity);
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum6").GetComponentInChildren<Text>().text = n1C6.ToString();
                    }
                }
                n1Crews.Add(tempCrew1);
                n1Crews[n1Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                {
                    uiManager.ingameActions(2);
                }
                );
                EventTrigger trigger = n1Crews[n1Crews.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerEnter;
                entry.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.ingameSelectCrew(tempCrewType, tempCrew1);
                }
                );
                trigger.triggers.Add(entry);
                EventTrigger triggerOff = n1Crews[n1Crews.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entryOff = new EventTrigger.Entry();
                entryOff.eventID = EventTriggerType.PointerExit;
                entryOff.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.hideCrewpopup();
                }
                );
                triggerOff.triggers.Add(entryOff);
                n1Crews[n1Crews.Count - 1].transform.SetParent(uiCrews.transform);
                n1Crews[n1Crews.Count - 1].SetActive(false);
            }
        }
        else
        {
            if (n2C < 8)
            {
                GameObject tempCrew2 = null;
                n2C++;
                if (tempCrewType == 1)
                {
                    n2C1++;
                    tempCrew2 = Instantiate(uiCrew1, Vector3.zero, Quaternion.identity);
                    // In the player 2 branch, the list add and the click handler sit inside each
                    // type branch; the hover handlers and parenting below then use the last entry
                    // of n2Crews.
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum1").GetComponentInChildren<Text>().text = n2C1.ToString();
                    }
                }
                if (tempCrewType == 2)
                {
                    n2C2++;
                    tempCrew2 = Instantiate(uiCrew2, Vector3.zero, Quaternion.identity);
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum2").GetComponentInChildren<Text>().text = n2C2.ToString();
                    }
                }
                if (tempCrewType == 3)
                {
                    n2C3++;
                    tempCrew2 = Instantiate(uiCrew3, Vector3.zero, Quaternion.identity);
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum3").GetComponentInChildren<Text>().text = n2C3.ToString();
                    }
                }
                if (tempCrewType == 4)
                {
                    n2C4++;
                    tempCrew2 = Instantiate(uiCrew4, Vector3.zero, Quaternion.identity);
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum4").GetComponentInChildren<Text>().text = n2C4.ToString();
                    }
                }
                if (tempCrewType == 5)
                {
                    n2C5++;
                    tempCrew2 = Instantiate(uiCrew5, Vector3.zero, Quaternion.identity);
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum5").GetComponentInChildren<Text>().text = n2C5.ToString();
                    }
                }
                if (tempCrewType == 6)
                {
                    n2C6++;
                    tempCrew2 = Instantiate(uiCrew6, Vector3.zero, Quaternion.identity);
                    n2Crews.Add(tempCrew2);
                    n2Crews[n2Crews.Count - 1].GetComponentInChildren<Button>().onClick.AddListener(delegate
                    {
                        uiManager.ingameActions(2);
                    }
                    );
                    if (currentAction != 3)
                    {
                        GameObject.Find("crewNum6").GetComponentInChildren<Text>().text = n2C6.ToString();
                    }
                }
                EventTrigger trigger = n2Crews[n2Crews.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entry = new EventTrigger.Entry();
                entry.eventID = EventTriggerType.PointerEnter;
                entry.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.ingameSelectCrew(tempCrewType, tempCrew2);
                }
                );
                trigger.triggers.Add(entry);
                EventTrigger triggerOff = n2Crews[n2Crews.Count - 1].GetComponentInChildren<EventTrigger>();
                EventTrigger.Entry entryOff = new EventTrigger.Entry();
                entryOff.eventID = EventTriggerType.PointerExit;
                entryOff.callback.AddListener(delegate (BaseEventData data)
                {
                    uiManager.hideCrewpopup();
                }
                );
                triggerOff.triggers.Add(entryOff);
                n2Crews[n2Crews.Count - 1].transform.SetParent(uiCrews.transform);
                n2Crews[n2Crews.Count - 1].SetActive(false);
            }
        }
    }
    /// <summary>
    /// Redraws the two spice labels from currentP and currentV; callers run it after every change
    /// to those counts.
    /// </summary>
    private void updateRessources()
    {
        uiNP.GetComponent<Text>().text = currentP.ToString();
        uiNV.GetComponent<Text>().text = currentV.ToString();
    }
    //
    public void clearEmplacements()
    {
        // Finds every tile slot (tag "Respawn") within 10 units of the origin, hides its renderer
        // and marks it unusable. Slots farther out are not reached.
        Collider[] hitColliders = Physics.OverlapSphere(new Vector3(0f,0f,0f), 10f);
        foreach (Collider collider in hitColliders)
        {
            if (collider.transform.gameObject.tag == "Respawn")
            {
                if (collider.transform.gameObject.name != "Emplacement1" || collider.transform.gameObject.name != "Emplacement4")
                {
                    collider.transform.gameObject.GetComponent<Renderer>().enabled = false;
                    collider.transform.gameObject.GetComponent<_emplacementEvent>().usable = false;
                }
            }
        }
    }
    /// <summary>
    /// Prepares one tile placement. Phase 3 reveals every slot within 2.5 units of any placed tile.
    /// Phase 1 or 2 sets the active player to 1 or 2 and opens only that player's opening slot. All
    /// phases then bring the next tile into view, so tilesLeft must not be empty.
    /// </summary>
    public void checkEmplacements(int tempPhase)
    {
        if (tempPhase == 3)
        {
            foreach (GameObject tile in tilesAdded)
            {
                Collider[] hitColliders = Physics.OverlapSphere(tile.transform.position, 2.5f);
                foreach (Collider collider in hitColliders)
                {
                    if (collider.transform.gameObject.tag == "Respawn")
                    {
                        if (collider.transform.gameObject.name != "Emplacement1" || collider.transform.gameObject.name != "Emplacement4")
                        {
                            collider.transform.gameObject.GetComponent<Renderer>().enabled = true;
                            collider.transform.gameObject.GetComponent<_emplacementEvent>().usable = true;
                        }
                    }
                }
            }
        }
        else
        {
            if (tempPhase == 2)
            {
                currentNation = 2;
                emplacement4.GetComponentInChildren<Renderer>().enabled = true;
                emplacement4.GetComponentInChildren<_emplacementEvent>().usable = true;
            }
            if (tempPhase == 1)
            {
                currentNation = 1;
                emplacement1.GetComponentInChildren<Renderer>().enabled = true;
                emplacement1.GetComponentInChildren<_emplacementEvent>().usable = true;
            }
        }
        // The tile is parented to the camera at a fixed local offset that depends on full-screen
        // mode, and tilted -90 degrees about x for preview. putTile undoes the parenting and the
        // tilt.
        tilesLeft[0].transform.parent = camera.transform;
        if (Screen.fullScreen)
        {
            tilesLeft[0].transform.localPosition = new Vector3(6.4f, 0.15f, 9.5f);
        }
        else
        {
            tilesLeft[0].transform.localPosition = new Vector3(6.1f, 0.15f, 9f);
        }
        tilesLeft[0].transform.localEulerAngles = new Vector3(-90, 0, 0);
        // Screen.width / 2 is integer division, so the panel is placed 200 pixels left of the
        // screen's horizontal centre.
        uiTiles.transform.localPosition = new Vector3(Screen.width / 2 - 200, 0.3f, 9);
        uiRotate.GetComponent<Button>().interactable = true;
        // These camera flags switch the orbit script to its tile placement mode and reset its
        // view; initPhase3 clears the first flag again.
        camera.GetComponentInChildren<_cameraOrbit>().cameraPhase1 = true;
        camera.GetComponentInChildren<_cameraOrbit>().respawnCam = true;
        hideUI();
        uiManager.setup(8);//panel tiles
    }
    /// <summary>
    /// Moves the turn to the next phase and opens that phase's screen. The checks run in order in
    /// one call, so a raised value falls through to the following block.
    /// </summary>
    public void nextAction()
    {
        currentAction++;
        uiManager.hideBackground();
        uiManager.hidePlayer();
        hideUI();
        if (currentAction == 0)
        {
            uiManager.ingameUI(2);
        }
        if (currentAction == 1)
        {
            clearPossibilities();
            // Each turn places up to two tiles: turnTiles = min(2, tiles left). Example: one tile
            // left gives turnTiles 1. With none left, currentAction is raised again and the phase
            // 2 block below runs in the same call.
            if (tilesLeft.Count > 0)
            {
                if (tilesLeft.Count >= 2)
                {
                    turnTiles = 2;
                }
                else
                {
                    turnTiles = tilesLeft.Count;
                }
                uiManager.ingameUI(2);
            }
            else
            {
                currentAction++;
            }
        }
        if (currentAction == 2)
        {
            uiManager.ingameUI(3);
        }
        if (currentAction == 3)
        {
            uiManager.ingameUI(4);
        }
        // End of turn: clears all highlights and both fleets' selections, shows screen 6, toggles
        // the player display, and swaps players through initTurn, which sets currentAction back to
        // 0.
        if (currentAction == 4)
        {
            clearPossibilities();
            clearRoads();
            foreach (GameObject flotte1 in n1Flotte)
            {
                if (flotte1 != null)
                {
                    flotte1.GetComponentInChildren<_galionEvent>().clearSelection();
                }
            }
            foreach (GameObject flotte2 in n2Flotte)
            {
                if (flotte2 != null)
                {
                    flotte2.GetComponentInChildren<_galionEvent>().clearSelection();
                }
            }
            uiManager.ingameUI(6);
            uiManager.togglePlayer();
            initTurn();
        }
    }
    public void initTurn()
    {
        currentAction = 0;
        hideCrews();
        hideBonus();
        // Raised on every swap, so two swaps make one full round.
        currentTurn++;
        if (currentNation == 1)
        {
            // Example: if player 1 ends with currentP 3, n1P becomes 3 and currentP takes n2P. The
            // opponent's captain, planet, frigate and fortress counts are saved from the
            // currentOpponent* fields so changes made during this turn, such as a destroyed
            // galleon, carry over.
            n1Flotte = currentArmada; 
            n2Flotte = currentOpponentArmada;
            n1Galion = currentGalion;
            n2Galion = currentOpponentGalion;
            n1Planets = currentPlanets;
            n2Planets = currentOpponentPlanets;
            n1CasePlanets = currentCasePlanets;
            n2CasePlanets = currentOpponentCasePlanets;
            n1B = currentB;
            n1B1 = currentB1;
            n1B2 = currentB2;
            n1B3 = currentB3;
            n1Crews = currentCrews;
            n1Bonus = currentBonus;
            n1C = currentC;
            n1C1 = currentC1;
            n1C2 = currentC2;
            n1C3 = currentC3;
            n1C4 = currentC4;
            n1C5 = currentC5;
            n1C6 = currentC6;
            n1Cused = currentCused;
            n1C1used = currentC1used;
            n1C2used = currentC2used;
            n1C3used = currentC3used;
            n1CanBlock = currentCanBlock;
            n1P = currentP;
            n1V = currentV;
            n1CaptOrder = currentCaptOrder;
            n1CaptLive = currentCaptLive;
            n2CaptLive = currentOpponentCaptLive;
            n1Capt = currentCapt;
            n2Capt = currentOpponentCapt;
            n1Pla = currentPla;
            n2Pla = currentOpponentPla;
            n1Fr = currentFr;
            n2Fr = currentOpponentFr;
            n1Fo = currentFo;
            n2Fo = currentOpponentFo;
            //
            currentNation = 2;
            currentArmada = n2Flotte;
            currentOpponentArmada = n1Flotte;
            currentGalion = n2Galion;
            currentOpponentGalion = n1Galion;
            currentPlanets = n2Planets;
            currentOpponentPlanets = n1Planets;
            currentCasePlanets = n2CasePlanets;
            currentOpponentCasePlanets = n1CasePlanets;
            currentB = n2B;
            currentB1 = n2B1;
            currentB2 = n2B2;
            currentB3 = n2B3;
            currentCrews = n2Crews;
            currentBonus = n2Bonus;
            currentC = n2C;
            currentC1 = n2C1;
            currentC2 = n2C2;
            currentC3 = n2C3;
            currentC4 = n2C4;
            currentC5 = n2C5;
            currentC6 = n2C6;
            currentCused = n2Cused;
            currentC1used = n2C1used;
            currentC2used = n2C2used;
            currentC3used = n2C3used;
            currentCanBlock = n2CanBlock;
            currentP = n2P;
            currentV = n2V;
            currentCaptOrder = n2CaptOrder;
            currentCaptLive = n2CaptLive;
            currentOpponentCaptLive = n1CaptLive;
            currentCapt = n2Capt;
            currentOpponentCapt = n1Capt;
            currentPla = n2Pla;
            currentOpponentPla = n1Pla;
            currentFr = n2Fr;
            currentOpponentFr = n1Fr;
            currentFo = n2Fo;
            currentOpponentFo = n1Fo;
        }   
        else //nation=2
        {
            n2Flotte = currentArmada;
            n1Flotte = currentOpponentArmada;
            n2Galion = currentGalion;
            n1Galion = currentOpponentGalion;
            n2Planets = currentPlanets;
            n1Planets = currentOpponentPlanets;
            n2CasePlanets = currentCasePlanets;
            n1CasePlanets = currentOpponentCasePlanets;
            n2B = currentB;
            n2B1 = currentB1;
            n2B2 = currentB2;
            n2B3 = currentB3;
            n2Crews = currentCrews;
            n2Bonus = currentBonus;
            n2C = currentC;
            n2C1 = currentC1;
            n2C2 = currentC2;
            n2C3 = currentC3;
            n2C4 = currentC4;
            n2C5 = currentC5;
            n2C6 = currentC6;
            n2Cused = currentCused;
            n2C1used = currentC1used;
            n2C2used = currentC2used;
            n2C3used = currentC3used;
            n2CanBlock = currentCanBlock;
            n2P = currentP;
            n2V = currentV;
            n2CaptOrder = currentCaptOrder;
            n2CaptLive = currentCaptLive;
            n1CaptLive = currentOpponentCaptLive;
            n2Capt = currentCapt;
            n1Capt = currentOpponentCapt;
            n2Pla = currentPla;
            n1Pla = currentOpponentPla;
            n2Fr = currentFr;
            n1Fr = currentOpponentFr;
            n2Fo = currentFo;
            n1Fo = currentOpponentFo;
            //
            currentNation = 1;
            currentArmada = n1Flotte;
            currentOpponentArmada = n2Flotte;
            currentGalion = n1Galion;
            currentOpponentGalion = n2Galion;
            currentPlanets = n1Planets;
            currentOpponentPlanets = n2Planets;
            currentCasePlanets = n1CasePlanets;
            currentOpponentCasePlanets = n2CasePlanets;
            currentB = n1B;
            currentB1 = n1B1;
            currentB2 = n1B2;
            currentB3 = n1B3;
            currentCrews = n1Crews;
            currentBonus = n1Bonus;
            currentC = n1C;
            currentC1 = n1C1;
            currentC2 = n1C2;
            currentC3 = n1C3;
            currentC4 = n1C4;
            currentC5 = n1C5;
            currentC6 = n1C6;
            currentCused = n1Cused;
            currentC1used = n1C1used;
            currentC2used = n1C2used;
            currentC3used = n1C3used;
            currentCanBlock = n1CanBlock;
            currentP = n1P;
            currentV = n1V;
            currentCaptOrder = n1CaptOrder;
            currentCaptLive = n1CaptLive;
            currentOpponentCaptLive = n2CaptLive;
            currentCapt = n1Capt;
            currentOpponentCapt = n2Capt;
            currentPla = n1Pla;
            currentOpponentPla = n2Pla;
            currentFr = n1Fr;
            currentOpponentFr = n2Fr;
            currentFo = n1Fo;
            currentOpponentFo = n2Fo;
        }
        // After the swap, the new player's portrait, crew and bonus buttons, spice labels and
        // controls are shown.
        assignCaptainPortrait();
        showCrews();
        showBonus();
        clearCrewPositions();
        updateRessources();
        checkPossibilities();
    }
    /// <summary>
    /// Starts the tile phase by showing the help screen and the slots next to placed tiles.
    /// </summary>
    public void initPhase1()
    {
        uiManager.ingameUI(0);
        checkEmplacements(3);
    }
    /// <summary>
    /// Redraws the spice labels, then moves to the next phase.
    /// </summary>
    public void initPhase2()
    {
        updateRessources();
        nextAction();
    }
    /// <summary>
    /// Starts the action phase. It shows the menus, returns the camera from tile mode, and resets
    /// the per-turn crew counters and the block flag, so crew 1's spice boost ends here. Own boats
    /// get clearBoat and opponent boats get clearPreviousCompetence before controls are re-enabled.
    /// </summary>
    public void initPhase3()
    {
        uiManager.ingameUI(0);//helpsheet
        showUI();
        camera.GetComponentInChildren<_cameraOrbit>().cameraPhase1 = false;
        camera.GetComponentInChildren<_cameraOrbit>().respawnCam = true;
        currentCused = 0;
        currentC1used = 0;
        currentC2used = 0;
        currentC3used = 0;
        currentCanBlock = false;
        if (currentNation == 1)
        {
            foreach (GameObject boat in n1Flotte)
            {
                if (boat != null)
                {
                    boat.GetComponentInChildren<_galionEvent>().clearBoat();
                }
            }
            foreach (GameObject boat in n2Flotte)
            {
                if (boat != null)
                {
                    boat.GetComponentInChildren<_galionEvent>().clearPreviousCompetence();
                }
            }
        }
        else
        {
            foreach (GameObject boat in n2Flotte)
            {
                if (boat != null)
                {
                    boat.GetComponentInChildren<_galionEvent>().clearBoat();
                }
            }
            foreach (GameObject boat in n1Flotte)
            {
                if (boat != null)
                {
                    boat.GetComponentInChildren<_galionEvent>().clearPreviousCompetence();
                }
            }
        }
        checkPossibilities();
        uiMenuFinish.GetComponent<Button>().interactable = true;
    }
    //
    public void initGame()
    {
        // Places each player's starting galleon on case0 of their opening tile: tilesAdded[1] for
        // player 1 and tilesAdded[2] for player 2, so both must already be placed. Each galleon
        // gets boat type 1 and the first captain in its player's order.
        n1Flotte.Add(Instantiate(Galion, tilesAdded[1].transform.Find("case0").transform.position, Quaternion.identity));
        n1Flotte[n1Flotte.Count - 1].transform.position = new Vector3(n1Flotte[n1Flotte.Count - 1].transform.localPosition.x, 0.1f, n1Flotte[n1Flotte.Count - 1].transform.localPosition.z);
        n1Flotte[n1Flotte.Count - 1].GetComponentInChildren<_galionEvent>().defineBoat(1, 1, 3, 1, n1CaptOrder[0]);
        n1Galion = n1Flotte[0];
        n2Flotte.Add(Instantiate(Galion, tilesAdded[2].transform.Find("case0").transform.position, Quaternion.identity));
        n2Flotte[n2Flotte.Count - 1].transform.position = new Vector3(n2Flotte[n2Flotte.Count - 1].transform.localPosition.x, 0.1f, n2Flotte[n2Flotte.Count - 1].transform.localPosition.z);
        n2Flotte[n2Flotte.Count - 1].GetComponentInChildren<_galionEvent>().defineBoat(2, 1, 3, 1, n2CaptOrder[0]);
        n2Galion = n2Flotte[0];
        // Each player starts with a planet on the same cell as its galleon, conquered by that
        // player, and the cell is marked type 9 so it cannot launch a frigate.
        n1Planets.Add(Instantiate(Planet, tilesAdded[1].transform.Find("case0").transform.position, Quaternion.identity));
        n1Planets[0].transform.position = new Vector3(n1Planets[0].transform.localPosition.x, 0.1f, n1Planets[0].transform.localPosition.z);
        n1CasePlanets.Add(tilesAdded[1].transform.Find("case0").GetComponentInChildren<_caseEvent>());
        n1Planets[0].GetComponentInChildren<_planetEvent>().beConquered(1, tilesAdded[1].transform.Find("case0").gameObject, n1CasePlanets[0].spiceProduced);
        n1CasePlanets[0].planet = n1Planets[0];
        n1CasePlanets[0].currentType = 9;
        n2Planets.Add(Instantiate(Planet, tilesAdded[2].transform.Find("case0").transform.position, Quaternion.identity));
        n2Planets[0].transform.position = new Vector3(n2Planets[0].transform.localPosition.x, 0.1f, n2Planets[0].transform.localPosition.z);
        n2CasePlanets.Add(tilesAdded[2].transform.Find("case0").GetComponentInChildren<_caseEvent>());
        n2Planets[0].GetComponentInChildren<_planetEvent>().beConquered(2, tilesAdded[2].transform.Find("case0").gameObject, n2CasePlanets[0].spiceProduced);
        n2CasePlanets[0].planet = n2Planets[0];
        n2CasePlanets[0].currentType = 9;
        //
        currentTurn = 1;
        currentNation = 1;
        currentAction = 0;
        currentSubAction = 0;
        //
        currentArmada = n1Flotte;
        currentOpponentArmada = n2Flotte;
        currentGalion = n1Galion;
        currentOpponentGalion = n2Galion;
        //
        bonusBoatsToggle = false;
        alliedBoatsUsable = false;
        currentCaptOrder = n1CaptOrder;
        currentCaptLive = n1CaptLive;
        currentOpponentCaptLive = n2CaptLive;
        //
        currentPlanets = n1Planets;
        currentOpponentPlanets = n2Planets;
        currentCasePlanets = n1CasePlanets;
        currentOpponentCasePlanets = n2CasePlanets;
        //
        assignCaptainPortrait();
        //
        clearCrewPositions();
        updateRessources();
    }
    //
    public void initGameVariables()
    {
        //
        n1B = 0;
        // Seeds both players: no bonuses, three captains with the first one alive, one planet, and
        // no frigates or fortresses. Player 1 starts with spice 1 and 1, player 2 with 1 and 2. It
        // reads n1CaptOrder[0] and n2CaptOrder[0], so defineCaptains must have run for both
        // players.
        n1B1 = 0;
        n1B2 = 0;
        n1B3 = 0;
        //
        n1P = 1;
        n1V = 1;
        n1CaptLive = n1CaptOrder[0];//CaptLive
        n1Capt = 3;//Capt
        n1Pla = 1;
        n1Fr = 0;
        n1Fo = 0;
        //
        n2B = 0;
        n2B1 = 0;
        n2B2 = 0;
        n2B3 = 0;
        n2P = 1;
        n2V = 2;
        n2CaptLive = n2CaptOrder[0];//CaptLive
        n2Capt = 3;//Capt
        n2Pla = 1;
        n2Fr = 0;
        n2Fo = 0;
        // Player 1's counts are loaded into current*. The galleon, fleet and planet references are
        // loaded afterwards by initGame.
        currentB = n1B;
        currentB1 = n1B1;
        currentB2 = n1B2;
        currentB3 = n1B3;
        currentCrews = n1Crews;
        currentBonus = n1Bonus;
        currentC = n1C;
        currentC1 = n1C1;
        currentC2 = n1C2;
        currentC3 = n1C3;
        currentC4 = n1C4;
        currentC5 = n1C5;
        currentC6 = n1C6;
        currentCused = n1Cused;
        currentC1used = n1C1used;
        currentC2used = n1C2used;
        currentC3used = n1C3used;
        currentCanBlock = n1CanBlock;
        currentP = n1P;
        currentV = n1V;
        currentCapt = n1Capt;
        currentOpponentCapt = n2Capt;
        currentPla = n1Pla;
        currentOpponentPla = n2Pla;
        currentFr = n1Fr;
        currentOpponentFr = n2Fr;
        currentFo = n1Fo;
        currentOpponentFo = n2Fo;
    }
    //
    public void assignCaptainPortrait()
    {
        // Writes the active player's label, then shows the captain at index 3 - currentCapt of the
        // order list. Ids 1 to 6 each pick a sprite and a fixed display name.
        if (currentNation == 1)
        {
            GameObject.Find("uiPlayerName").GetComponent<Text>().text = "PLAYER 1 : " + uiManager.namePlayer1;
        }
        else
        {
            GameObject.Find("uiPlayerName").GetComponent<Text>().text = "PLAYER 2 : " + uiManager.namePlayer2;
        }
        // With no captains left, the portrait is made fully transparent and the name text says so.
        if (currentCapt >= 1)
        {
            GameObject.Find("uiCurrentCaptain").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            if (currentCaptOrder[3-currentCapt] == 1)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain1;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Mathurin Hubac";
            }
            if (currentCaptOrder[3 - currentCapt] == 2)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain2;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Victorine de la Chesnaye";
            }
            if (currentCaptOrder[3 - currentCapt] == 3)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain3;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Cosme Castel d'Oléron";
            }
            if (currentCaptOrder[3 - currentCapt] == 4)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain4;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Elizabeth";
            }
            if (currentCaptOrder[3 - currentCapt] == 5)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain5;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Peter";
            }
            if (currentCaptOrder[3 - currentCapt] == 6)
            {
                GameObject.Find("uiCurrentCaptain").GetComponent<Image>().sprite = uiGameCaptain6;
                GameObject.Find("uiCaptainName").GetComponent<Text>().text = "Cicely";
            }
        }
        else
        {
            GameObject.Find("uiCurrentCaptain").GetComponent<Image>().color = new Color32(255, 255, 255, 0);
            GameObject.Find("uiCaptainName").GetComponent<Text>().text = "No Captains remaining";
        }
    }
    //
    public void initTiles()
    {
        // Sets up the opening placement: tile phase, setup turn 0 and two placements. All 18 tiles
        // are spawned off the board at x 9, turned 180 degrees about z.
        currentAction = 1;
        currentTurn = 0;
        turnTiles = 2;
        tilesLeft.Add(Instantiate(tile1,new Vector3(9f,0f,0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile2, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile3, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile4, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile5, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile6, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile7, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile8, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile9,new Vector3(9f,0f,0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile10, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile11, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile12, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile13, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile14, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile15, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile16, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile17, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        tilesLeft.Add(Instantiate(tile18, new Vector3(9f, 0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 180f))));
        
        int i = 0;
        // Both chosen tiles are fetched by their one-based index before either is removed, so the
        // second lookup is not shifted by the first removal. Example: n1FirstPla 3 and n2FirstPla
        // 7 take tilesLeft[2] and tilesLeft[6] and put them at indexes 0 and 1.
        GameObject first1 = tilesLeft[n1FirstPla - 1];
        GameObject first2 = tilesLeft[n2FirstPla - 1];
        tilesLeft.Remove(first1);
        tilesLeft.Remove(first2);
        tilesLeft.InsertRange(0, new List<GameObject> { first1, first2 });
        //shuffle
        foreach (GameObject tile in tilesLeft.ToArray())
        {
            // Fisher-Yates shuffle over indexes 2 and up only, so the two chosen tiles stay first.
            // Random.Range(i, Count) excludes Count, so every swap stays inside the list.
            GameObject temp = tilesLeft[i];
            if (i >= 2)
            {
                int random = Random.Range(i, tilesLeft.Count);
                tilesLeft[i] = tilesLeft[random];
                tilesLeft[random] = temp;
            }
            i++;
        }
        i = 0;
        foreach (GameObject tile in tilesLeft)
        {
            // Stacks the pile with 0.1 between neighbours. Translate works in the tile's own axes,
            // which the 180-degree turn about z flips, so the offsets apply in the flipped
            // direction.
            tile.transform.Translate(new Vector3(0, -1.6f + 0.1f * i, 0));
            i++;
        }
        // Player 1 places first, at Emplacement1; putTile then hands the second placement to
        // player 2.
        checkEmplacements(1);
    }
    #endregion
}
