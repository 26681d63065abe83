/*
 * Drives the game for the tests through a Host, one text command at a time, from a freshly seeded
 * Random, and reads the scene back by object name. Setup and firstTurn are command scripts that
 * tests replay whole or in slices, while NextTurn and NextDraw steer the parts that depend on the
 * board or on chance. Host.Find, GameObject.all, the Random seed and Console.Out are all static
 * and shared between tests, which is why test parallelization is turned off for the assembly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the host does, from a fresh scene.
public class Game
{
    public readonly Host host;

    /// <summary>
    /// Indices 0-2 name the players, 3-5 pick the nations, 6-13 take each player's three captains,
    /// 14-25 take five crews each, and 26-29 choose planets 3 and 5. Indices 30-32 place the two
    /// tiles on Emplacement1 and Emplacement4 and close setup. Tests take prefixes of it, such as
    /// Take(14) or Take(30).
    /// </summary>
    public static readonly string[] setup =
    {
        "_UImanager.setup 2", "type inputPlayer1 Ann", "_UImanager.setup 3",
        "_UImanager.chooseNation 1", "_UImanager.chooseNext 3", "_UImanager.chooseNext 3",
        "_UImanager.chooseCaptain 1", "_UImanager.chooseCaptain 2", "_UImanager.chooseCaptain 3", "_UImanager.chooseNext 4",
        "_UImanager.chooseCaptain 4", "_UImanager.chooseCaptain 5", "_UImanager.chooseCaptain 6", "_UImanager.chooseNext 4",
        "_UImanager.chooseCrews 1", "_UImanager.chooseCrews 2", "_UImanager.chooseCrews 3", "_UImanager.chooseCrews 5", "_UImanager.chooseCrews 6", "_UImanager.chooseNext 5",
        "_UImanager.chooseCrews 2", "_UImanager.chooseCrews 3", "_UImanager.chooseCrews 4", "_UImanager.chooseCrews 5", "_UImanager.chooseCrews 6", "_UImanager.chooseNext 5",
        "_UImanager.choosePlanet 3", "_UImanager.chooseNext 6", "_UImanager.choosePlanet 5", "_UImanager.chooseNext 6",
        "mouse Emplacement1", "mouse Emplacement4", "_UImanager.chooseNext 8",
    };

    // Player 1's first turn, from the end of setup to its phase 3.
    public static readonly string[] firstTurn =
    {
        "_manager.nextAction", "_manager.initPhase1", "mouse Emplacement2", "mouse Emplacement6", "_manager.initPhase2", "_manager.initPhase3",
    };


    public Game(params string[] lines)
    {
        // Seeding before the Host is built keeps the draws of a test the same on every run.
        UnityEngine.Random.InitState(7);
        host = new Host();
        Run(lines);
    }

    // Ends the turn and plays the other player's to its phase 3, placing the tiles on the first free emplacements.
    public void NextTurn()
    {
        Run("_UImanager.chooseNext 9", "_manager.nextAction", "_manager.initPhase1");
        while (manager.currentAction == 1)
        {
            // Each pass clicks the lowest-numbered emplacement that is still usable. A missing
            // emplacement reads as not usable through ?., and if none is usable First throws.
            Run("mouse Emplacement" + Enumerable.Range(1, 18).First(k => Find("Emplacement" + k)?.GetComponent<_emplacementEvent>().usable == true));
        }
        Run("_manager.initPhase2", "_manager.initPhase3");
    }

    // Makes the next Random.Range(1, 4) of the stand-in draw k.
    public static void NextDraw(int k)
    {
        // Tries seeds 0 to 99 in turn and keeps the first whose System.Random gives k from Next(1,
        // 4). A k outside 1..3 matches no seed, so First throws.
        UnityEngine.Random.InitState(Enumerable.Range(0, 100).First(seed => new System.Random(seed).Next(1, 4) == k));
    }

    public void Run(params string[] lines)
    {
        foreach (string line in lines) host.Run(line);
    }

    public static GameObject Find(string name) => Host.Find(name, false);

    public static T Get<T>(string name) => Find(name).GetComponentInChildren<T>();

    public _manager manager => Get<_manager>("_manager");

    public _UImanager ui => Get<_UImanager>("_manager");

    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    public static int Count(string name) => GameObject.all.Count(gameObject => gameObject.name == name);

    public static bool Active(string name) => Find(name).activeInHierarchy;

    public static bool Interactable(string name) => Get<UnityEngine.UI.Selectable>(name).interactable;

    /// <summary>
    /// tile is an index into manager.tilesAdded, and k selects that tile's child named caseK.
    /// </summary>
    public GameObject Case(int tile, int k) => manager.tilesAdded[tile].transform.Find("case" + k).gameObject;

    public static _galionEvent Ship(string name) => Get<_galionEvent>(name);

    // Lit cases of all the placed tiles, as "tile/caseK".
    public List<string> Lit() => manager.tilesAdded.SelectMany(tile => tile.transform.Cast<Transform>()
        .Where(child => child.tag == "case" && child.GetComponent<_caseEvent>().selfSelected)
        .Select(child => tile.name + "/" + child.name)).ToList();

    // Runs the lines and returns what they print.
    public string Log(params string[] lines)
    {
        // Console.Out is put back in finally, so a command that throws still leaves the console
        // restored for later tests.
        System.IO.TextWriter console = System.Console.Out;
        System.IO.StringWriter log = new System.IO.StringWriter();
        System.Console.SetOut(log);
        try
        {
            Run(lines);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        return log.ToString();
    }
}
