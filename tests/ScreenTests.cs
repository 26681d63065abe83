/*
 * Checks what the screen shows during play: help and captain popups under the pointer, and the
 * camera's pan, zoom and turn toward the player whose turn it is. The last test checks how a setup
 * button's label is tinted on hover and on selection.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void HelpPopupsTellWhatIsUnderThePointer()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        game.Run("over tuileApollas(Clone)/case1");
        Assert.True(Game.Active("uiHelpPopup"));
        Assert.Equal("Anchorage Space", Game.Text("helppopupTitle"));
        game.Run("leave tuileApollas(Clone)/case1");
        Assert.False(Game.Active("uiHelpPopup"));
        game.Run("over tuileApollas(Clone)/case0");
        Assert.Equal("Apollas", Game.Text("helppopupTitle"));
        game.Run("over Galion(Clone)#1");
        Assert.Equal("Click on your Galleon to move it up to 3 spaces", Game.Text("helppopupSubTitle"));
        game.Run("_UImanager.ingameSelectHelp 5");
        Assert.Equal("Conquer Planet", Game.Text("helppopupTitle"));
        game.Run("_UImanager.ingameSelectCaptain");
        Assert.True(Game.Active("uiCaptainPopup"));
        Assert.Equal("Mathurin Hubac", Game.Text("captainpopupTitle"));
        game.Run("_UImanager.ingameUI 8");
        Assert.True(Game.Active("uiHelpScreen"));
    }

    [Fact]
    public void TheCameraPansZoomsAndTurnsToThePlayer()
    {
        Game game = new Game(Game.setup);
        game.Run(Game.firstTurn);
        Transform camera = Game.Find("Main Camera").transform;
        // The pivot's forward vector points toward negative z on player 1's turn, and toward
        // positive z once NextTurn hands play to player 2.
        Assert.True((camera.parent.rotation * new Vector3(0, 0, 1)).z < -0.2f);
        game.Run("key LeftShift", "drag 5 0");
        Assert.False(camera.GetComponent<_cameraOrbit>().cameraDisabled);
        Assert.Equal(-1f, camera.localPosition.x, 3);
        // The camera starts at local z -10. After scroll 100 and two look commands it reads -3.5,
        // and after scroll -100 it reads -15.
        game.Run("scroll 100", "look Main Camera", "look Main Camera");
        Assert.Equal(-3.5f, camera.localPosition.z, 1);
        game.Run("scroll -100", "look Main Camera", "look Main Camera");
        Assert.Equal(-15f, camera.localPosition.z, 0);
        game.NextTurn();
        Assert.True((camera.parent.rotation * new Vector3(0, 0, 1)).z > 0.2f);
    }

    [Fact]
    public void SetupButtonsTintTheirLabel()
    {
        Game game = new Game("enter btnPlay");
        // The label is the child Text that Buttons gives btnPlay. Entering or selecting the button
        // shows it at alpha 255, and exiting or deselecting drops it to 180.
        Assert.Equal(new Color32(29, 29, 27, 255), (Color32)Game.Get<UnityEngine.UI.Text>("btnPlay").color);
        game.Run("exit btnPlay");
        Assert.Equal(new Color32(29, 29, 27, 180), (Color32)Game.Get<UnityEngine.UI.Text>("btnPlay").color);
        game.Run("_UIselect.OnSelect");
        Assert.Equal(new Color32(29, 29, 27, 255), (Color32)Game.Get<UnityEngine.UI.Text>("btnPlay").color);
        game.Run("_UIselect.OnDeselect");
        Assert.Equal(new Color32(29, 29, 27, 180), (Color32)Game.Get<UnityEngine.UI.Text>("btnPlay").color);
    }
}
