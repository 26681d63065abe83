using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the host does, from a fresh scene.
public class Game
{
    public readonly Host host = new Host();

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

    public Game(params string[] lines)
    {
        Run(lines);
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

    public static bool Active(string name) => Find(name).activeInHierarchy;
}
