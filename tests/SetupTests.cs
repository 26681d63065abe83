/*
 * Walks the setup screens through the Host and checks each step: player names and their defaults,
 * the nation screens, captain order, crew caps, planet choice, and the dealing and placing of the
 * first tiles. Most tests start from a prefix of Game.setup, so that the screen under test is the
 * one open.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SetupTests
{
    [Fact]
    public void NamesAreReadAndTheNationScreenOpens()
    {
        Game game = new Game("_UImanager.setup 2", "type inputPlayer1 Ann", "_UImanager.setup 3");
        Assert.Equal("Ann", game.ui.namePlayer1);
        // Player 2 typed nothing, so the default name fills in.
        Assert.Equal("Rick Sanchez", game.ui.namePlayer2);
        Assert.True(Game.Active("uiNation"));
        Assert.False(Game.Active("uiNames"));
        Assert.Equal("Ann", Game.Text("nationTitle1"));
    }

    [Fact]
    public void EmptyNamesTakeTheDefaults()
    {
        Game game = new Game("_UImanager.setup 2", "_UImanager.setup 3");
        Assert.Equal("Bender Rodriguez", game.ui.namePlayer1);
        Assert.Equal("Rick Sanchez", game.ui.namePlayer2);
    }

    [Fact]
    public void PlayerTwoChoosesANationThenEachPlayerGetsItsCaptains()
    {
        Game game = new Game("_UImanager.setup 2", "type inputPlayer1 Ann", "_UImanager.setup 3", "_UImanager.chooseNation 1", "_UImanager.chooseNext 3");
        Assert.Equal("Rick Sanchez", Game.Text("nationTitle1"));
        // Player 1 took nation 1, so that toggle is disabled on player 2's screen.
        Assert.False(Game.Interactable("nationBtnFR"));
        Assert.Equal(new Color32(255, 255, 255, 255), (Color32)Game.Get<UnityEngine.UI.Image>("nationBtnENG").color);
        game.Run("_UImanager.chooseNext 3");
        // Player 2 never picks a nation here, yet n2Nation reads 2. In the next test, where player
        // 1 takes 2, it reads 1.
        Assert.Equal(1, game.manager.n1Nation);
        Assert.Equal(2, game.manager.n2Nation);
        Assert.True(Game.Active("uiFRCaptain"));
        Assert.False(Game.Active("uiENGCaptain"));
        game.Run("_UImanager.chooseCaptain 1", "_UImanager.chooseCaptain 2", "_UImanager.chooseCaptain 3", "_UImanager.chooseNext 4");
        Assert.True(Game.Active("uiENGCaptain"));
        Assert.False(Game.Active("uiFRCaptain"));
    }

    [Fact]
    public void TakenChoicesAreRefusedToPlayerTwo()
    {
        Game game = new Game("_UImanager.setup 2", "_UImanager.setup 3", "_UImanager.chooseNation 2", "_UImanager.chooseNext 3");
        Assert.False(Game.Interactable("nationBtnENG"));
        Assert.True(Game.Interactable("nationBtnFR"));
        Assert.Equal(1, game.manager.n2Nation);
        // Indices 5 to 25 of setup close player 2's nation screen and run both players' captain
        // and crew choices, stopping before the planets.
        game.Run(Game.setup.Skip(5).Take(21).ToArray());
        game.Run("_UImanager.choosePlanet 1", "_UImanager.chooseNext 6");
        Assert.False(Game.Interactable("btnPlanet1"));
        // Planet 1 went to player 1, so its button is off for player 2, and n2FirstPla reads 2.
        Assert.Equal(2, game.manager.n2FirstPla);
    }

    [Fact]
    public void ThreeCaptainsEnableNext()
    {
        // The first six setup commands end with both nations chosen, which leaves player 1's
        // captain screen open.
        Game game = new Game(Game.setup.Take(6).ToArray());
        game.Run("_UImanager.chooseCaptain 3", "_UImanager.chooseCaptain 1");
        Assert.False(Game.Interactable("btnFRCaptainNext"));
        game.Run("_UImanager.chooseCaptain 2");
        Assert.True(Game.Interactable("btnFRCaptainNext"));
        // Captains are kept in the order clicked, so captain 2, picked third, shows the number 3
        // in captainFRnum2.
        Assert.Equal(new[] { 3, 1, 2 }, game.manager.n1CaptOrder);
        Assert.Equal("3", Game.Text("captainFRnum2"));
        game.Run("_UImanager.showCaptainHover 2");
        Assert.Equal("Victorine de la Chesnaye", Game.Text("captainFRDesc1"));
        Assert.Equal("Move instantly her Galleon to a planet of her commandment", Game.Text("captainFRDesc2"));
    }

    [Fact]
    public void CrewsStopAtTheirCapsAndAtFive()
    {
        // Fourteen commands end after both players' captains, on player 1's crew screen with 0 of
        // 5 chosen.
        Game game = new Game(Game.setup.Take(14).ToArray());
        Assert.Equal("CHOOSE YOUR CREW (0/5):", Game.Text("crewTitle2"));
        game.Run("_UImanager.chooseCrews 1");
        Assert.True(Game.Interactable("btnChooseCrew1"));
        game.Run("_UImanager.chooseCrews 1");
        // Crew 1 takes at most two picks: its button turns off after the second, while crew 2's
        // stays on.
        Assert.False(Game.Interactable("btnChooseCrew1"));
        Assert.True(Game.Interactable("btnChooseCrew2"));
        Assert.Equal("2", Game.Text("crewNum1"));
        game.Run("_UImanager.chooseCrews 5", "_UImanager.chooseCrews 5");
        // Two crew 1 and two crew 5 make four, so Next stays off until the fifth pick.
        Assert.False(Game.Interactable("btnChooseCrewsNext"));
        game.Run("_UImanager.chooseCrews 5");
        Assert.Equal("CHOOSE YOUR CREW (5/5):", Game.Text("crewTitle2"));
        // The fifth pick fills the hand and turns every crew button off, whatever that crew's own
        // cap.
        Assert.All(Enumerable.Range(1, 6), k => Assert.False(Game.Interactable("btnChooseCrew" + k)));
        Assert.True(Game.Interactable("btnChooseCrewsNext"));
        Assert.Equal(5, game.manager.n1C);
        game.Run("_UImanager.showCrewHover 6");
        Assert.Equal("Jeanne de Granville", Game.Text("crewDesc1"));
    }

    [Fact]
    public void TheTilesAreDealtWithEachPlayersPlanetFirst()
    {
        // Thirty commands end after both planets are chosen. Player 1 took planet 3 (Apollas) and
        // player 2 took planet 5 (Pytheas), and these lead the deal.
        Game game = new Game(Game.setup.Take(30).ToArray());
        var tiles = game.manager.tilesLeft;
        Assert.Equal("tuileApollas(Clone)", tiles[0].name);
        Assert.Equal("tuilePytheas(Clone)", tiles[1].name);
        Assert.Equal(18, tiles.Select(tile => tile.name).Distinct().Count());
        // The tile waiting to be placed is parented to the camera.
        Assert.Equal(Game.Find("Main Camera").transform, tiles[0].transform.parent);
        // At first only Emplacement1 is open to player 1's planet. Emplacement4 becomes usable
        // once that tile is down, as checked further on.
        Assert.True(Game.Get<_emplacementEvent>("Emplacement1").usable);
        Assert.False(Game.Get<_emplacementEvent>("Emplacement4").usable);
        Assert.Equal("PLACE YOUR \n MOBILIZATION PLANET", Game.Text("tilesTitle"));
    }

    [Fact]
    public void SetupTilesArePlacedWithTheirRoadsAndShipsAndPlanetsOnThem()
    {
        Game game = new Game(Game.setup.Take(30).ToArray());
        game.Run("_manager.rotateTile", "mouse Emplacement1");
        GameObject tile = game.manager.tilesAdded[1];
        Assert.Equal("tuileApollas(Clone)", tile.name);
        // Emplacement1 is the first-ring slot at angle 90 and distance 2, so the tile's centre
        // lands at z 2.
        Assert.Equal(2f, tile.transform.position.z, 3);
        Assert.Equal(240f, tile.transform.eulerAngles.y, 0);
        Assert.Equal(8, tile.transform.Cast<Transform>().Count(child => child.tag == "road"));
        // Each tile is built with 13 cases. Apollas touches the centre tile, whose corners at
        // angles 60 and 120 coincide with two of its own, and 11 remain. The next assert requires
        // that no two cases on the board lie within 0.1 of each other.
        Assert.Equal(11, tile.transform.Cast<Transform>().Count(child => child.tag == "case"));
        var cases = game.manager.tilesAdded.SelectMany(t => t.transform.Cast<Transform>()).Where(child => child.tag == "case").ToList();
        Assert.DoesNotContain(cases, a => cases.Any(b => a != b && (a.position - b.position).magnitude < 0.1f));
        Assert.True(Game.Get<_emplacementEvent>("Emplacement4").usable);
        Assert.False(Game.Active("uiEndsetupPopup"));
        game.Run("mouse Emplacement4");
        Assert.True(Game.Active("uiEndsetupPopup"));
        game.Run("_UImanager.chooseNext 8");
        // Each galleon stands on case0 of its own player's planet tile: tilesAdded[1] for player 1
        // and tilesAdded[2] for player 2.
        Assert.Equal(game.Case(1, 0).transform.position.x, game.manager.n1Galion.transform.position.x, 3);
        Assert.Equal(game.Case(2, 0).transform.position.z, game.manager.n2Galion.transform.position.z, 3);
        Assert.Equal(1, Game.Get<_planetEvent>("Planet(Clone)#1").nationOwned);
        // Emplacement4 sits at angle 270 and distance 2, hence z -2.
        Assert.Equal(-2f, Game.Find("Planet(Clone)#2").transform.position.z, 3);
        Assert.Equal("PLAYER 1 : Ann", Game.Text("uiPlayerName"));
        Assert.Equal("Mathurin Hubac", Game.Text("uiCaptainName"));
    }
}
