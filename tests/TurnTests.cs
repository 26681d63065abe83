/*
 * Walks a turn through its phases with the same scripted input: placing tiles in phase 1,
 * collecting in phase 2, and handing play to the other player. currentAction records the phase
 * reached, and the phase popups show which step the UI waits on. Firing only
 * Game.firstTurn.Take(4) replays the script's first four commands, so the phase 2 counts can be
 * checked before initPhase2 runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TurnTests
{
    [Fact]
    public void PhaseOnePlacesTwoTilesNextToThePlacedOnes()
    {
        Game game = new Game(Game.setup);
        game.Run("_manager.nextAction");
        Assert.True(Game.Active("uiPhase1Popup"));
        // initPhase1 marks which emplacements may take a tile, here 2 and 7 but not 10.
        game.Run("_manager.initPhase1");
        Assert.True(Game.Get<_emplacementEvent>("Emplacement2").usable);
        Assert.True(Game.Get<_emplacementEvent>("Emplacement7").usable);
        Assert.False(Game.Get<_emplacementEvent>("Emplacement10").usable);
        game.Run("mouse Emplacement2");
        // Setup leaves three tiles, so each click adds one: 3 to 4, then 5, while currentAction
        // goes 1 to 2.
        Assert.Equal(4, game.manager.tilesAdded.Count);
        Assert.Equal(1, game.manager.currentAction);
        game.Run("mouse Emplacement6");
        Assert.Equal(5, game.manager.tilesAdded.Count);
        // Vector3.ToString rounds to two decimals, so the position is compared as text.
        Assert.Equal("(1.73, 0.00, 1.00)", game.manager.tilesAdded[4].transform.position.ToString());
        Assert.Equal(2, game.manager.currentAction);
        Assert.True(Game.Active("uiPhase2Popup"));
    }

    [Fact]
    public void PhaseTwoCollectsFromPlanetsAndShips()
    {
        Game game = new Game(Game.setup);
        // The galleon is moved before the replay, so phase 2 finds it at case3 of tile 1.
        Game.Ship("Galion(Clone)#1").defineMovement(game.Case(1, 3));
        game.Run(Game.firstTurn.Take(4).ToArray());
        Assert.Equal("x1", Game.Text("phase2nums1"));
        Assert.Equal("x1", Game.Text("phase2nums2"));
        Assert.Equal("x0", Game.Text("phase2numb1"));
        Assert.Equal(2, game.manager.currentP);
        // initPhase2 moves currentAction to 3 and opens the phase 3 popup.
        game.Run("_manager.initPhase2");
        Assert.True(Game.Active("uiPhase3Popup"));
        Assert.Equal(3, game.manager.currentAction);
        Assert.Equal("2", Game.Text("nPepper"));
    }

    [Fact]
    public void CollectionStopsAtFiveAndTheBankerDoublesIt()
    {
        Game game = new Game(Game.setup);
        Game.Ship("Galion(Clone)#1").defineMovement(game.Case(1, 3));
        game.manager.currentP = 4;
        game.manager.currentV = 3;
        // With currentC1used set, phase2nums2 doubles from x1 to x2: currentV 3 + 2 = 5 and
        // currentP 4 + 1 = 5, both held at five.
        game.manager.currentC1used = 1;
        game.Run(Game.firstTurn.Take(4).ToArray());
        Assert.Equal(5, game.manager.currentP);
        Assert.Equal("x1", Game.Text("phase2nums1"));
        Assert.Equal(5, game.manager.currentV);
        Assert.Equal("x2", Game.Text("phase2nums2"));
    }

    [Fact]
    public void EndingTheTurnShowsTheOtherPlayer()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        // chooseNext 9 ends the turn, and the asserts check that player 2's name, captain, stock
        // and galleon are now current.
        game.Run("_UImanager.chooseNext 9");
        Assert.True(Game.Active("uiPlayer"));
        Assert.Equal("Rick Sanchez", Game.Text("choosenPlayer"));
        Assert.Equal("PLAYER 2 : Rick Sanchez", Game.Text("uiPlayerName"));
        Assert.Equal("Elizabeth", Game.Text("uiCaptainName"));
        Assert.Equal(2, game.manager.currentNation);
        Assert.Equal("2", Game.Text("nVanilla"));
        Assert.Same(game.manager.n2Galion, game.manager.currentGalion);
        Assert.False(Game.Active("btnCrew1(Clone)"));
        Assert.True(Game.Find("btnCrew4(Clone)").activeSelf);
        // The new player's turn begins again at phase 1.
        game.Run("_manager.nextAction");
        Assert.True(Game.Active("uiPhase1Popup"));
    }

    [Fact]
    public void EachPlayerKeepsItsStateAcrossTurns()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.manager.currentP = 2;
        game.Run("mouse Galion(Clone)#1", "mouse tuileApollas(Clone)/case1", "_manager.buyCrew", "_manager.constructCrew 4");
        Vector3 galleon = game.manager.currentGalion.transform.position;
        game.NextTurn();
        // After NextTurn the second nation is active and shows its own counts.
        Assert.Equal(2, game.manager.currentP);
        Assert.Equal(5, game.manager.currentCrews.Count);
        // Switching back to nation 1 shows its own state: the 2 spent leaves currentP at 0, the
        // crew bought makes 6, and the galleon is where it was left.
        game.Run("_UImanager.chooseNext 9");
        Assert.Equal(1, game.manager.currentNation);
        Assert.Equal(0, game.manager.currentP);
        Assert.Equal(6, game.manager.currentCrews.Count);
        Assert.Equal(galleon, game.manager.currentGalion.transform.position);
    }
}
