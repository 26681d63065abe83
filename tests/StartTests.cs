/*
 * Builds a Game with no setup script and checks that only the home panel shows and that the music
 * is playing.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void HomeScreenIsUpAndMusicPlays()
    {
        new Game();
        Assert.True(Game.Active("uiHome"));
        foreach (string panel in new[] { "uiNames", "uiNation", "uiFRCaptain", "uiENGCaptain", "uiSPACaptain", "uiChooseCrews", "uiPlanet", "uiTiles" })
        {
            Assert.False(Game.Active(panel));
        }
        Assert.True(Game.Get<UnityEngine.AudioSource>("clipMusic").isPlaying);
    }
}
