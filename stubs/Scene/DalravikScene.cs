// Stand-in for the Unity scene and prefabs of Dalravik (not the game's own scene): built in code, with blank
// art. It holds what the scripts look up, with the components that they ask of it; the prefabs sit under an
// inactive holder, so that they are never found, hit or started.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class DalravikScene
{
    // tile1..tile8: the planets 1..8 of choosePlanet; tile9..tile18: tuileVoie1..10
    static readonly string[] planetTiles = { "Demodamas", "Patrocles", "Apollas", "Hiparcus", "Pytheas", "Eratostenes", "Posidonus", "Hecataeus" };
    // pepper cost, vanilla cost, spice produced (1: Piper, 2: Vanilla), as showHelppopup 11-18 say
    static readonly int[,] planetCosts = { { 3, 1, 1 }, { 4, 1, 1 }, { 0, 3, 2 }, { 2, 2, 1 }, { 3, 0, 1 }, { 3, 1, 2 }, { 2, 2, 1 }, { 1, 3, 2 } };
    // inner cases "angle:radius" for case1..6 where a tile's roads would pass too near the regular ring
    static readonly Dictionary<string, string> innerCases = new Dictionary<string, string>
    {
        ["Apollas"] = "20:0.74 63:0.54 140:0.62 197:0.52 257:0.71 333:0.5",
        ["Eratostenes"] = "24:0.62 78:0.57 132:0.61 198:0.51 251:0.6 306:0.56",
        ["Hecataeus"] = "27:0.51 75:0.69 161:0.7 219:0.57 271:0.66 320:0.67",
        ["Pytheas"] = "36:0.62 90:0.72 135:0.69 184:0.52 265:0.61 329:0.68",
        ["Voie1"] = "11:0.56 63:0.64 142:0.71 202:0.52 262:0.73 313:0.51",
        ["Voie8"] = "30:0.71 79:0.55 140:0.74 183:0.63 245:0.55 328:0.53",
    };
    // the six corners, counter-clockwise from angle 0: the cases that two tiles side by side share
    static readonly int[] corners = { 7, 12, 11, 10, 9, 8 };
    // hex tiles: centre to corner; the centres of neighbouring tiles are 2 apart
    const float cornerRadius = 1.1547f;
    const float neighbourDistance = 2f;

    public static void Load()
    {
        PlayerLoop.Reset();
        GameObject prefabs = new GameObject("prefabs");
        prefabs.SetActive(false);

        GameObject managerObject = new GameObject("_manager");
        _manager manager = managerObject.AddComponent<_manager>();
        _UImanager uiManager = managerObject.AddComponent<_UImanager>();

        BuildUI();
        foreach (string clip in new[] { "clipNext", "clipClick", "clipOk", "clipCanon", "clipMusic" })
        {
            new GameObject(clip).AddComponent<AudioSource>();
        }

        GameObject pivot = new GameObject("cameraPivot");
        GameObject camera = Child("Main Camera", pivot);
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<_cameraOrbit>();

        GameObject centre = Tile("tuileRoseVents", null);
        centre.transform.Find("case0").GetComponent<_caseEvent>().selfType = 5;
        for (int k = 1; k <= 18; k++)
        {
            GameObject emplacement = new GameObject("Emplacement" + k);
            emplacement.tag = "Respawn";
            emplacement.AddComponent<_emplacementEvent>();
            emplacement.AddComponent<MeshRenderer>();
            emplacement.AddComponent<SphereCollider>().radius = 0.5f;
            // 1..6: the first ring, from +z counter-clockwise; 7..18: the second ring, from +z likewise
            float angle = k <= 6 ? 90 + 60 * (k - 1) : 90 + 30 * (k - 7);
            float distance = k <= 6 ? neighbourDistance : (k % 2 == 1 ? 2 * neighbourDistance : 3 * cornerRadius);
            emplacement.transform.position = new Vector3(distance * Mathf.Cos(angle * Mathf.Deg2Rad), 0, distance * Mathf.Sin(angle * Mathf.Deg2Rad));
        }

        for (int k = 1; k <= 18; k++)
        {
            string tileName = k <= 8 ? planetTiles[k - 1] : "Voie" + (k - 8);
            GameObject tile = Tile("tuile" + tileName, prefabs);
            if (k <= 8)
            {
                _caseEvent case0 = tile.transform.Find("case0").GetComponent<_caseEvent>();
                case0.selfType = 4;
                case0.currentPlanet = k;
                case0.costPoivre = planetCosts[k - 1, 0];
                case0.costVanille = planetCosts[k - 1, 1];
                case0.spiceProduced = planetCosts[k - 1, 2];
            }
            typeof(_manager).GetField("tile" + k).SetValue(manager, tile);
        }
        manager.Galion = Ship("Galion", prefabs);
        manager.Frigate = Ship("Frigate", prefabs);
        manager.Planet = Child("Planet", prefabs);
        manager.Planet.AddComponent<_planetEvent>();
        manager.Planet.AddComponent<MeshRenderer>();
        manager.Planet.AddComponent<SphereCollider>().radius = 0.2f;
        manager.road = Child("road", prefabs);
        manager.road.tag = "road";
        manager.road.AddComponent<_roadEvent>();
        manager.road.AddComponent<MeshRenderer>();
        manager.road.AddComponent<BoxCollider>();
        for (int k = 1; k <= 6; k++)
        {
            typeof(_manager).GetField("uiCrew" + k).SetValue(manager, Card("btnCrew" + k, prefabs));
            typeof(_manager).GetField("uiGameCaptain" + k).SetValue(manager, new Sprite { name = "captain" + k });
        }
        for (int k = 1; k <= 3; k++)
        {
            typeof(_manager).GetField("uiBonus" + k).SetValue(manager, Card("btnBonus" + k, prefabs));
        }
        for (int k = 1; k <= 8; k++)
        {
            typeof(_UImanager).GetField("uiPlanet" + k).SetValue(uiManager, new Sprite { name = "planet" + k });
        }
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        if (parent != null) child.transform.SetParent(parent.transform);
        return child;
    }

    // A tile: case0 the centre, case1..6 an inner ring, case7..12 the corners; cases of types 1, 2 and 3.
    static GameObject Tile(string name, GameObject parent)
    {
        GameObject tile = Child(name, parent);
        string[] inner = innerCases.TryGetValue(name.Substring(5), out string layout) ? layout.Split(' ') : null;
        // the cases that carry types 1, 2, 3 (Apollas and Hecataeus have no road to case5)
        int[] typed = name == "tuileApollas" || name == "tuileHecataeus" ? new[] { 1, 3, 2 } : new[] { 1, 3, 5 };
        for (int k = 0; k <= 12; k++)
        {
            float angle = 0, distance = 0;
            if (k >= 1 && k <= 6)
            {
                string[] polar = inner == null ? new[] { (30 + 60 * (k - 1)).ToString(), "0.6" } : inner[k - 1].Split(':');
                angle = float.Parse(polar[0], System.Globalization.CultureInfo.InvariantCulture);
                distance = float.Parse(polar[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            if (k >= 7)
            {
                angle = 60 * System.Array.IndexOf(corners, k);
                distance = cornerRadius;
            }
            GameObject caseObject = Child("case" + k, tile);
            caseObject.tag = "case";
            caseObject.transform.localPosition = new Vector3(distance * Mathf.Cos(angle * Mathf.Deg2Rad), 0.2f, distance * Mathf.Sin(angle * Mathf.Deg2Rad));
            caseObject.AddComponent<MeshRenderer>();
            caseObject.AddComponent<SphereCollider>().radius = 0.05f;
            caseObject.AddComponent<_caseEvent>().selfType = System.Array.IndexOf(typed, k) + 1;
        }
        return tile;
    }

    // Galion and Frigate: an empty root with one child; defineMovement moves transform.parent.
    static GameObject Ship(string name, GameObject parent)
    {
        GameObject ship = Child(name, parent);
        GameObject hull = Child(name.ToLower(), ship);
        hull.tag = "Player";
        hull.AddComponent<_galionEvent>();
        hull.AddComponent<MeshRenderer>();
        hull.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.2f, 0.3f);
        return ship;
    }

    static GameObject Card(string name, GameObject parent)
    {
        GameObject card = Child(name, parent);
        card.AddComponent<Button>();
        card.AddComponent<Image>();
        card.AddComponent<EventTrigger>();
        return card;
    }

    // Children of parent, one for each name, each with a T.
    static GameObject Children<T>(GameObject parent, params string[] names) where T : Component, new()
    {
        foreach (string name in names)
        {
            Child(name, parent).AddComponent<T>();
        }
        return parent;
    }

    // Buttons with an Image and a label (a child Text).
    static GameObject Buttons(GameObject parent, params string[] names)
    {
        foreach (string name in names)
        {
            GameObject button = Child(name, parent);
            button.AddComponent<Button>();
            button.AddComponent<Image>();
            Child("Text", button).AddComponent<Text>();
        }
        return parent;
    }

    static string[] Numbered(string name, int count)
    {
        string[] names = new string[count];
        for (int k = 1; k <= count; k++) names[k - 1] = name + k;
        return names;
    }

    static void BuildUI()
    {
        GameObject canvas = new GameObject("Canvas");
        Child("uiBackground", canvas);
        Buttons(Child("uiHome", canvas), "btnPlay");
        GameObject play = GameObject.Find("btnPlay");
        play.AddComponent<_UIhover>();
        play.AddComponent<_UIselect>();
        GameObject names = Child("uiNames", canvas);
        Child("inputPlayer1", names).AddComponent<InputField>();
        Child("inputPlayer2", names).AddComponent<InputField>();
        Children<Text>(Child("uiPlayer", canvas), "choosenPlayer");
        GameObject nation = Buttons(Children<Text>(Child("uiNation", canvas), "nationTitle1"), "btnNationNext");
        foreach (string toggle in new[] { "nationBtnFR", "nationBtnENG", "nationBtnSPA" })
        {
            GameObject toggleObject = Child(toggle, nation);
            toggleObject.AddComponent<Toggle>();
            toggleObject.AddComponent<Image>();
        }
        foreach (string country in new[] { "FR", "ENG", "SPA" })
        {
            GameObject captains = Children<Text>(Child("ui" + country + "Captain", canvas), "captain" + country + "Title1", "captain" + country + "Desc1", "captain" + country + "Desc2");
            Children<Text>(captains, Numbered("captain" + country + "num", 3));
            Buttons(captains, Numbered("btn" + country + "Captain", 3));
            Buttons(captains, "btn" + country + "CaptainNext");
        }
        GameObject crews = Children<Text>(Child("uiChooseCrews", canvas), "crewTitle1", "crewTitle2", "crewDesc1", "crewDesc2");
        Children<Text>(crews, Numbered("crewNum", 6));
        Buttons(crews, Numbered("btnChooseCrew", 6));
        Buttons(crews, "btnChooseCrewsNext");
        GameObject planet = Children<Image>(Children<Text>(Child("uiPlanet", canvas), "planetTitle1", "planetDesc1", "planetDesc2"), "planetVisuel");
        Buttons(planet, Numbered("btnPlanet", 8));
        Buttons(planet, "btnPlanetNext");
        Buttons(Children<Text>(Child("uiTiles", canvas), "tilesTitle", "tilesSubTitle"), "btnRotate", "btnNext");
        Child("uiEndsetupPopup", canvas);
        Children<Image>(Child("uiBonusCargoPopup", canvas), "bonusCargoPepper", "bonusCargoVanilla");
        Child("uiPhase1Popup", canvas);
        Children<Text>(Child("uiPhase2Popup", canvas), "phase2nums1", "phase2nums2", "phase2numb1", "phase2numb2", "phase2numb3");
        Child("uiPhase3Popup", canvas);
        Children<Text>(Child("uiCaptainPopup", canvas), "captainpopupTitle", "captainpopupSubTitle");
        Children<Text>(Child("uiCrewPopup", canvas), "crewpopupTitle", "crewpopupSubTitle");
        Children<Text>(Child("uiBonusPopup", canvas), "bonuspopupTitle", "bonuspopupSubTitle");
        Children<Text>(Child("uiHelpPopup", canvas), "helppopupTitle", "helppopupSubTitle");
        Buttons(Children<Text>(Child("uiNewCrewPopup", canvas), "newcrewDesc1", "newcrewDesc2"), Numbered("btnNewCrew", 6));
        Child("uiHelpScreen", canvas);
        Child("uiVictory", canvas);
        GameObject hud = Children<Text>(Child("uiGameHud", canvas), "nPepper", "nVanilla", "uiPlayerName", "uiCaptainName");
        Children<Image>(hud, "uiCurrentCaptain", "uiActiveFrigateOn1", "uiActiveFrigateOn2", "uiActiveFortressOn1", "uiActiveFortressOn2");
        Children<Image>(hud, Numbered("uiActiveCrewOn", 3));
        Children<Image>(hud, Numbered("uiActivePlanetOn", 5));
        Children<Image>(hud, Numbered("uiActiveCaptainOn", 3));
        GameObject crewCards = Child("uiCrewBackground", Child("uiGameCrew", canvas));
        for (int k = 1; k <= 8; k++)
        {
            Child("uiCrewOff" + k, crewCards).transform.localPosition = new Vector3(10 + 50 * k, -460, 0);
        }
        GameObject bonusCards = Child("uiBonusBackground", Child("uiGameBonus", canvas));
        for (int k = 1; k <= 3; k++)
        {
            Child("uiBonusOff" + k, bonusCards).transform.localPosition = new Vector3(450 + 50 * k, -460, 0);
        }
        Child("uiGameHelp", canvas);
        Buttons(Child("uiGameMenuActions", canvas), "btnFrigate", "btnFortress", "btnRebuild", "btnConquer", "btnCrew");
        Child("uiGameFinish", canvas).AddComponent<Button>();
    }
}
