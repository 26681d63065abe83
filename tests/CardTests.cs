/*
 * Plays crew and bonus cards through the Host from a finished setup and first turn, then checks
 * their effects on ships, resources and the hand. Gunner and Bonus are shared openings. Gunner
 * brings player 1's galleon and an enemy ship together and plays crew 6. Bonus puts player 1's
 * galleon on an anchorage and forces the bonus draw before the first turn runs. Some tests set
 * fields such as currentP directly, or call manager methods to build frigates, instead of playing
 * up to that point.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CardTests
{
    [Fact]
    public void ANewCrewIsBoughtIntoTheHand()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        // Setting currentP to 2 lets the purchase go through, and the last assert shows it was all
        // spent.
        game.manager.currentP = 2;
        game.Run("_manager.buyCrew");
        Assert.True(Game.Active("uiNewCrewPopup"));
        game.Run("_UImanager.showNewCrewHover 2");
        Assert.Equal("François Vatel", Game.Text("newcrewDesc1"));
        game.Run("_manager.constructCrew 2");
        Assert.False(Game.Active("uiNewCrewPopup"));
        // Player 1 started with crews 1, 2, 3, 5 and 6, so the bought crew 2 is the sixth card, at
        // index 5.
        Assert.Equal(6, game.manager.currentCrews.Count);
        Assert.Equal("btnCrew2(Clone)", game.manager.currentCrews[5].name);
        Assert.True(game.manager.currentCrews[5].activeInHierarchy);
        Assert.Equal(0, game.manager.currentP);
    }

    [Fact]
    public void CrewCardsShowTheirPopupAndTakeEffect()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.Run("enter btnCrew1(Clone)");
        Assert.True(Game.Active("uiCrewPopup"));
        Assert.Equal("Louise van der Mark", Game.Text("crewpopupTitle"));
        game.Run("click btnCrew2(Clone)", "click btnCrew1(Clone)", "click btnCrew5(Clone)");
        Assert.Equal(1, game.manager.currentC1used);
        Assert.Equal(1, Game.Ship("Galion(Clone)#1").currentMoreBonus());
        // Of crews 1, 2, 3, 5 and 6, the clicked 2, 1 and 5 leave the hand, so 3 and 6 remain.
        Assert.Equal(new[] { "btnCrew3(Clone)", "btnCrew6(Clone)" }, game.manager.currentCrews.Select(crew => crew.name));
        game.Run("mouse Galion(Clone)#1");
        Assert.Equal(5, game.manager.currentBoatDeplacement);
    }

    [Fact]
    public void TheCaptainsAbilityFollowsTheCaptain()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.NextTurn();
        // After NextTurn it is player 2's turn, and its crews 2 to 6 include crew 5 as well.
        game.Run("click btnCrew5(Clone)", "mouse Galion(Clone)#2");
        Assert.Equal(0, Game.Ship("Galion(Clone)#2").currentDeplacement());
        Assert.Equal(2, game.manager.currentBoatRange);
    }

    [Fact]
    public void CardFourThrowsAndPlayGoesOn()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.NextTurn();
        // Only player 2 holds crew 4. The exception text reaches the console rather than escaping
        // Run, since Log has no catch and would pass it on. chooseNext 9 still ends the turn and
        // gives play back to nation 1.
        string log = game.Log("click btnCrew4(Clone)");
        Assert.Contains("NullReferenceException", log);
        game.Run("_UImanager.chooseNext 9");
        Assert.Equal(1, game.manager.currentNation);
    }

    // Player 1 moves its galleon, the enemy ship stands next to it, and player 1 plays its gunner.
    static void Gunner(Game game, string enemy = "Galion(Clone)#2")
    {
        game.Run("mouse Galion(Clone)#1", "mouse tuileApollas(Clone)/case3");
        // The enemy is moved straight onto case0 of the Apollas tile, tilesAdded[1], by calling
        // defineMovement directly.
        Game.Ship(enemy).defineMovement(game.Case(1, 0));
        game.Run("click btnCrew6(Clone)");
    }

    [Fact]
    public void TheGunnerSinksAnEnemyShipInRange()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        Gunner(game);
        Assert.True(Game.Ship("Galion(Clone)#2").touchable);
        game.Run("mouse Galion(Clone)#2");
        Assert.True(Game.Ship("Galion(Clone)#2") == null);
        Assert.True(game.manager.currentOpponentGalion == null);
        // With its galleon lost, player 2's currentOpponentCapt moves to 2.
        Assert.Equal(2, game.manager.currentOpponentCapt);
    }

    [Fact]
    public void TheGunnerSinksTheFrigateHitAndNotTheOther()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.NextTurn();
        // During player 2's turn, two frigates are built straight onto case0 of Pytheas,
        // tilesAdded[2].
        game.manager.constructFrigate(game.Case(2, 0), game.Case(2, 0).transform.position);
        game.manager.constructFrigate(game.Case(2, 0), game.Case(2, 0).transform.position);
        game.NextTurn();
        Gunner(game, "Frigate(Clone)#1");
        game.Run("mouse Frigate(Clone)#1");
        // Only the frigate that was clicked leaves the armada; slot 2 still holds the other one.
        Assert.Null(game.manager.currentOpponentArmada[1]);
        Assert.True(game.manager.currentOpponentArmada[2] == Game.Find("Frigate(Clone)#2"));
        game.NextTurn();
        // Back on player 2's turn, currentFr counts the one frigate left.
        Assert.Equal(1, game.manager.currentFr);
    }

    [Fact]
    public void ALostGalleonIsRebuiltUnderTheNextCaptain()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        Gunner(game);
        game.Run("mouse Galion(Clone)#2");
        game.NextTurn();
        Assert.True(Game.Interactable("btnRebuild"));
        game.Run("_manager.buyGalion", "mouse Planet(Clone)#2");
        // Player 2 chose captains 4, 5 and 6 in that order, and its second captain now commands,
        // so the rebuilt galleon reports competence 5.
        Assert.Equal(5, game.manager.currentGalion.GetComponentInChildren<_galionEvent>().currentCompetence());
        // The new galleon appears on Pytheas's centre case, the tile of the clicked
        // Planet(Clone)#2.
        Assert.Equal(game.Case(2, 0).transform.position.z, game.manager.currentGalion.transform.position.z, 3);
        Assert.Equal(0, game.manager.currentV);
        game.manager.currentV = 2;
        // Even with currentV set to 2, checkPossibilities keeps Rebuild off once the galleon
        // exists again.
        game.manager.checkPossibilities();
        Assert.False(Game.Interactable("btnRebuild"));
    }

    [Fact]
    public void TheDefenceAbsorbsOneAttack()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.NextTurn();
        // Player 2 plays crew 3. The two shots below show it cancels the first hit on its galleon.
        game.Run("click btnCrew3(Clone)");
        game.NextTurn();
        game.manager.currentP = 2;
        // Player 1 buys a second crew 6, so it can fire twice in one turn.
        game.Run("_manager.buyCrew", "_manager.constructCrew 6");
        Gunner(game);
        game.Run("mouse Galion(Clone)#2");
        Assert.False(Game.Ship("Galion(Clone)#2") == null);
        game.Run("click btnCrew6(Clone)", "mouse Galion(Clone)#2");
        Assert.True(Game.Ship("Galion(Clone)#2") == null);
    }

    // Player 1's galleon waits on an anchorage, and player 1's first collection draws bonus k.
    static Game Bonus(int k)
    {
        Game game = new Game(Game.setup);
        // Case1 of Apollas is an anchorage, as the help popup in ScreenTests reports.
        Game.Ship("Galion(Clone)#1").defineMovement(game.Case(1, 1));
        Game.NextDraw(k);
        game.Run(Game.firstTurn);
        Assert.Equal("x1", Game.Text("phase2numb" + k));
        game.Run("click btnBonus" + k + "(Clone)");
        Assert.Equal(new[] { "Stellar Winds", "Warning Shot", "New Cargo" }[k - 1], Game.Text("bonuspopupTitle"));
        return game;
    }

    [Fact]
    public void StellarWindsMoveAnOwnShip()
    {
        Game game = Bonus(1);
        game.Run("mouse Galion(Clone)#1");
        Assert.Contains("tuileRoseVents/case12", game.Lit());
        game.Run("mouse tuileRoseVents/case12");
        // Case12 lies at angle 60 and radius 1.1547 from the centre tile's middle, so its z is
        // 1.1547 × sin 60° ≈ 1.
        Assert.Equal(1f, game.manager.currentGalion.transform.position.z, 3);
        // The bonus move leaves isMoved false.
        Assert.False(Game.Ship("Galion(Clone)#1").isMoved);
        Assert.Empty(game.manager.currentBonus);
    }

    [Fact]
    public void AWarningShotMovesAnEnemyShipOneCase()
    {
        Game game = Bonus(2);
        game.Run("mouse Galion(Clone)#2");
        Assert.Contains("tuilePytheas(Clone)/case2", game.Lit());
        // Only the neighbouring case2 of Pytheas is offered, not case1.
        Assert.DoesNotContain("tuilePytheas(Clone)/case1", game.Lit());
        game.Run("mouse tuilePytheas(Clone)/case2");
        Assert.Equal(game.Case(2, 2).transform.position.x, game.manager.currentOpponentGalion.transform.position.x, 3);
    }

    [Fact]
    public void ANewCargoBringsOneSpiceOfTheChosenKind()
    {
        Game game = Bonus(3);
        Assert.True(Game.Active("uiBonusCargoPopup"));
        game.Run("_UImanager.chooseBonusCargo 2", "_manager.toggleBonusVessels");
        // Choosing 2 in the cargo popup and toggling closes the popup, with currentV at 3.
        Assert.Equal(3, game.manager.currentV);
        Assert.False(Game.Active("uiBonusCargoPopup"));
    }
}
