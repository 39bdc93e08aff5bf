/*
 * Checks that a menu scene shows the banner and that each named menu button leads to its scene or
 * quits the game. Each case starts a fresh Game and reads the static AdMobPlugin.BannerShown flag.
 * A second theory checks that the back button on each about and how-to screen returns to its own
 * menu.
 */
using Host;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Theory]
    [InlineData("menuTR", "tekoyuncu", "scene mainTRTek,")]
    [InlineData("menuTR", "ikioyuncu", "scene mainTRCift,")]
    [InlineData("menuTR", "nasil", "scene nasiTR3,")]
    [InlineData("menuTR", "hakkimizda", "scene hakkimizdaTR2,")]
    [InlineData("menuTR", "ing", "scene menuIng,")]
    [InlineData("menuTR", "cikis", "the game has quit")]
    [InlineData("menuIng", "singleplayer", "scene mainIngTek,")]
    [InlineData("menuIng", "multiplayer", "scene mainIngCift,")]
    [InlineData("menuIng", "howto", "scene nasiIng4,")]
    [InlineData("menuIng", "aboutus", "scene hakkimizdaIng2,")]
    [InlineData("menuIng", "tr", "scene menuTR,")]
    [InlineData("menuIng", "exit", "the game has quit")]
    [InlineData("menuTR", null, "scene menuTR,")]
    public void MenuShowsTheBannerAndItsButtonsOpenTheirScenes(string menu, string button, string shown)
    {
        Game game = new Game(menu);
        Assert.True(AdMobPlugin.BannerShown);
        if (button == null)
        {
            // A tap on a point that no button covers must leave menuTR loaded, as the null row
            // expects.
            game.Tap(new Vector2(5, 5));
        }
        else
        {
            // The texture is fetched before the tap, because the tap loads another scene or quits
            // the game.
            GUITexture tapped = GameObject.Find(button).guiTexture;
            game.Command("tap " + button);
            Assert.Equal(Color.white, tapped.color);
        }
        // StartsWith ignores what Show adds after the scene name, such as the banner note.
        Assert.StartsWith(shown, game.Show());
    }

    [Theory]
    [InlineData("hakkimizdaTR2", "scene menuTR,")]
    [InlineData("nasiTR3", "scene menuTR,")]
    [InlineData("hakkimizdaIng2", "scene menuIng,")]
    [InlineData("nasiIng4", "scene menuIng,")]
    public void AboutAndHowToGoBackToTheirMenu(string screen, string shown)
    {
        Game game = new Game(screen);
        Assert.StartsWith(shown, game.Command("tap back"));
    }
}
