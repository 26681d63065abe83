/*
 * Drives the game through scripted input passed to Game.Run, made of "mouse" clicks on named
 * objects and "_manager." calls, and checks galleon moves, purchases and planet conquest. Each
 * test builds a fresh Game from Game.setup and usually replays Game.firstTurn first, so its
 * asserts depend on the state those scripts leave. Some tests write manager counters such as
 * currentP or currentPla, or call defineMovement, to put a ship or stock in place without playing
 * moves. Lit() gives the names of highlighted cases, and an empty result shows that nothing is
 * selected.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShipTests
{
    [Fact]
    public void TheGalleonMovesToALitCaseOnceATurn()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.Run("mouse Galion(Clone)#1");
        Assert.Contains("tuileApollas(Clone)/case8", game.Lit());
        Assert.True(game.Case(1, 4).GetComponent<Renderer>().material.color.a > 0);
        Assert.Equal(8, game.manager.tilesAdded[1].transform.Cast<Transform>().Count(child => child.tag == "road" && child.GetComponent<Renderer>().enabled));
        // Clicking a lit case moves the selected galleon there, and x is compared to 3 decimal
        // places.
        game.Run("mouse tuileApollas(Clone)/case8");
        Assert.Equal(game.Case(1, 8).transform.position.x, game.manager.currentGalion.transform.position.x, 3);
        Assert.Empty(game.Lit());
        // A second click on the galleon after it has moved lights nothing, which is how the
        // once-a-turn limit is checked.
        game.Run("mouse Galion(Clone)#1");
        Assert.Empty(game.Lit());
    }

    [Fact]
    public void MovesFollowTheRoadsUpToTheRange()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.Run("mouse Galion(Clone)#1");
        var lit = game.Lit();
        // Cases that exist but lie off the roads or beyond the range stay dark.
        Assert.Contains("tuileRoseVents/case2", lit);
        Assert.DoesNotContain("tuileRoseVents/case0", lit);
        Assert.DoesNotContain("tuileApollas(Clone)/case5", lit);
        Assert.DoesNotContain("tuileApollas(Clone)/case6", lit);
        // Clicking the selected galleon again deselects it.
        game.Run("mouse Galion(Clone)#1");
        Assert.Empty(game.Lit());
    }

    [Fact]
    public void AFrigateIsBoughtOnAFreePlanet()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        // currentP goes from 3 to 1 over the purchase, so the frigate costs 2 here.
        game.manager.currentP = 3;
        game.Run("mouse Galion(Clone)#1", "mouse tuileApollas(Clone)/case1", "_manager.buyFrigate");
        // buyFrigate flags the planet, so the next click on it places the frigate there.
        Assert.True(Game.Get<_planetEvent>("Planet(Clone)#1").selfSelectedFrigte);
        game.Run("mouse Planet(Clone)#1");
        Assert.Equal(game.Case(1, 0).transform.position.z, Game.Find("Frigate(Clone)").transform.position.z, 3);
        Assert.Equal(1, game.manager.currentP);
        Assert.Equal(1, game.manager.currentFr);
        Assert.Equal(2, game.manager.currentArmada.Count);
    }

    [Fact]
    public void ShortStockRefusesPurchases()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.Run("mouse Galion(Clone)#1", "mouse tuileApollas(Clone)/case1");
        Assert.False(Game.Interactable("btnFrigate"));
        Assert.False(Game.Interactable("btnCrew"));
        Assert.False(Game.Interactable("btnRebuild"));
        // defineMovement puts the galleon on case0 of tile 2 without a move, so conquerPlanet acts
        // on that planet.
        Game.Ship("Galion(Clone)#1").defineMovement(game.Case(2, 0));
        game.manager.currentP = 2;
        game.Run("_manager.conquerPlanet");
        // With currentP at 2 the conquest is refused, and with 3 it is allowed, so 3 is the
        // threshold here.
        Assert.False(Game.Ship("Galion(Clone)#1").conquerable);
        game.manager.currentP = 3;
        game.Run("_manager.conquerPlanet");
        Assert.True(Game.Ship("Galion(Clone)#1").conquerable);
    }

    [Fact]
    public void AConqueredPlanetIsPaidForAndProducesItsSpice()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.NextTurn();
        GameObject planetTile = game.manager.tilesAdded.First(tile => tile.name == "tuileEratostenes(Clone)");
        game.Run("mouse Galion(Clone)#2");
        // The second galleon goes to any lit case except a case0.
        game.Run("mouse " + game.Lit().First(c => !c.EndsWith("case0")));
        game.NextTurn();
        Game.Ship("Galion(Clone)#1").defineMovement(planetTile.transform.Find("case0").gameObject);
        game.manager.currentP = 4;
        game.manager.currentV = 2;
        // Traced: currentP 4 to 1 and currentV 2 to 1, so this conquest costs 3 and 1, and
        // currentPla rises to 2.
        game.Run("_manager.conquerPlanet", "mouse Galion(Clone)#1");
        Assert.Equal(2, game.manager.currentPla);
        Assert.Equal(1, game.manager.currentP);
        Assert.Equal(1, game.manager.currentV);
        _planetEvent planet = planetTile.transform.Find("case0").GetComponent<_caseEvent>().planet.GetComponent<_planetEvent>();
        Assert.Equal(1, planet.nationOwned);
        Assert.Equal(2, planet.spiceProduced);
        Assert.False(Game.Active("uiVictory"));
    }

    [Fact]
    public void TakingTheOpponentsPlanetAsTheFifthWins()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        Game.Ship("Galion(Clone)#1").defineMovement(game.Case(2, 0));
        game.manager.currentP = 3;
        // currentPla is 4, so this capture is the fifth planet, which shows uiVictory.
        game.manager.currentPla = 4;
        game.Run("_manager.conquerPlanet", "mouse Galion(Clone)#1");
        Assert.Equal(0, game.manager.currentOpponentPla);
        Assert.Empty(game.manager.currentOpponentPlanets);
        Assert.Equal(2, game.manager.currentPlanets.Count);
        Assert.Equal(2, Game.Count("Planet(Clone)"));
        Assert.True(Game.Active("uiVictory"));
    }
}
