using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class SinglePlayerTests
{
    [Theory]
    [InlineData("menuTR", "tekoyuncu", "Oyuncu : 0", "Oynayan Oyuncu", "Kazanan: Oyuncu|Kazanan: Bilgisayar|Oyun berabere", "scene menuTR,")]
    [InlineData("menuIng", "singleplayer", "Player : 0", "Player is playing", "Winner: Player|Winner: Computer|the game ended in a draw", "scene menuIng,")]
    [InlineData("core", null, "Human : 0", "Human is playing", null, "scene menuTR,")]
    public void AWholeGameAgainstTheComputerRunsToItsEnd(string start, string button, string p1, string turn, string winners, string menu)
    {
        // Fixing the seed makes any use of UnityEngine.Random repeat, so each run plays the same
        // game and ends with the same score.
        Random.seed = 5;
        Game game = new Game(start);
        // The core row starts straight in a game scene, so no menu button is tapped.
        if (button != null)
            game.Command("tap " + button);
        // The short wait lets the scene write its texts before they are read.
        game.Wait(0.1f);
        Assert.False(AdMobPlugin.BannerShown);
        Assert.Equal(p1, game.Text("p1"));
        Assert.Equal(turn, game.Text("txtTurn"));

        // ToTheEnd taps the first pit of pits 0 to 5 that holds stones whenever txtTurn shows the
        // player's turn, and it stops once both rows are empty. A count above zero proves that the
        // player really got turns.
        Assert.True(Play.ToTheEnd(game, turn) > 0);
        // Winner also asserts that stores 6 and 13 hold all 48 stones. For core, the "||" text
        // gives an empty string for any outcome, so only that check applies.
        string winner = Play.Winner(game, winners ?? "||");
        Assert.EndsWith(" : " + game.Stones(6), game.Text("p1"));
        Assert.EndsWith(" : " + game.Stones(13), game.Text("p2"));
        if (winners != null)
            Assert.Equal(winner, game.Text("txtTurn"));
        Assert.StartsWith(menu, game.Command("tap geri"));
    }

    [Fact]
    public void SowingGoesOneStoneAPitAndEndingInTheStoreKeepsTheTurn()
    {
        Game game = new Game("mainTRTek");
        // With four stones in each pit, the four stones of k2 land one each in k3, k4, k5 and
        // store k6. The last one lands in the store, so the player keeps the turn and pits 7 to 12
        // still hold four each after the wait.
        game.Command("tap k2");
        Assert.Equal("Lutfen bekleyin...", game.Text("txtTurn"));
        // Only the first stone has moved right after the tap. The rest follow over the next
        // seconds.
        Assert.Equal(new[] { 3, 5, 4 }, new[] { game.Stones(2), game.Stones(3), game.Stones(4) });
        game.Wait(1.5f);
        Assert.Equal(5, game.Stones(4));
        game.Wait(3.1f);
        Assert.Equal(new[] { 0, 5, 5, 5, 1 }, Enumerable.Range(2, 5).Select(game.Stones));
        Assert.Equal("Oyuncu : 1", game.Text("p1"));
        game.Wait(10);
        Assert.Equal("Oynayan Oyuncu", game.Text("txtTurn"));
        Assert.All(Enumerable.Range(7, 6), pit => Assert.Equal(4, game.Stones(pit)));
    }

    /// <summary>
    /// In the first row, the nine stones of k5 go to k6, to k7 through k12, skip k13, and end in k0
    /// and k1. That gives k6=1, 3 stones in each of k7 to k12, k0=1 and k1=2.
    /// </summary>
    [Theory]
    [InlineData("k1=1 k5=9 k7=2 k8=2 k9=2 k10=2 k11=2 k12=2", "k5", 12.5f, "k0=1 k1=2 k6=1 k7=3 k8=3 k9=3 k10=3 k11=3 k12=3", "Oyuncu : 1", "Bilgisayar : 0")]
    [InlineData("k4=1 k12=9", "k4", 25, "k0=1 k1=1 k2=1 k3=1 k5=2 k7=1 k13=3", "Oyuncu : 0", "Bilgisayar : 3")]
    public void EachSideSkipsTheOtherSidesStore(string board, string pit, float seconds, string after, string p1, string p2)
    {
        Game game = Play.Move("mainTRTek", board, pit, seconds);
        Assert.Equal(after, Play.Pits(game));
        Assert.Equal(p1, game.Text("p1"));
        Assert.Equal(p2, game.Text("p2"));
    }

    /// <summary>
    /// In the first row, k0's stone ends in the empty k1. It takes k11's 3 stones with it into k6,
    /// so the store holds 4. In the second row, k5's three stones go to k6, k7 and k8. k8 then
    /// holds an even 2, and both go to the store: 1 + 2 = 3.
    /// </summary>
    [Theory]
    [InlineData("k0=1 k3=1 k7=1 k11=3", "k0", 4, "k3=1 k6=4 k7=1", "Human : 4")]
    [InlineData("k0=1 k5=3 k8=1", "k5", 7, "k0=1 k6=3 k7=1", "Human : 3")]
    public void ALastStoneInAnEmptyOwnPitOrMakingAnEvenPitOppositeCaptures(string board, string pit, float seconds, string after, string p1)
    {
        Game game = Play.Move("core", board, pit, seconds);
        Assert.Equal(after, Play.Pits(game));
        Assert.Equal(p1, game.Text("p1"));
    }

    /// <summary>
    /// When one row empties, the stones left in the other row go to the store of the side whose row
    /// emptied. In the first row, k5's stone reaches k6, and k9's 3 stones then follow, so k6 = 4.
    /// In the third row, the capture from k1 empties k11, and k3's 2 stones go to k13, which gives
    /// the 2 to 2 draw.
    /// </summary>
    [Theory]
    [InlineData("k5=1 k9=3", "k5", 10, "k6=4", "Player : 4", "Computer : 0", "Winner: Player")]
    [InlineData("k0=1 k2=1 k9=1 k12=2", "k2", 20, "k6=2 k13=3", "Player : 2", "Computer : 3", "Winner: Computer")]
    [InlineData("k0=1 k3=2 k11=1", "k0", 10, "k6=2 k13=2", "Player : 2", "Computer : 2", "the game ended in a draw")]
    [InlineData("k0=2 k5=8 k7=6 k8=5 k9=4 k10=3 k11=2 k12=1", "k5", 40, "k6=26 k13=5", "Player : 26", "Computer : 5", "Winner: Player")]
    public void AnEmptyRowEndsTheGameAndTheOtherRowGoesToItsStore(string board, string pit, float seconds, string after, string p1, string p2, string end)
    {
        Game game = Play.Move("mainIngTek", board, pit, seconds);
        Assert.Equal(after, Play.Pits(game));
        Assert.Equal(new[] { p1, p2, end }, new[] { game.Text("p1"), game.Text("p2"), game.Text("txtTurn") });
    }

    [Fact]
    public void PauseStopsTheSowingAndTheComputerAndPlayLetsThemGoOn()
    {
        Game game = new Game("mainIngTek");
        game.Command("tap k3");
        // The pause follows the tap at once, so only the first stone of k3 has moved, and it stays
        // that way for 20 seconds.
        game.Command("tap pause");
        game.Wait(20);
        Assert.Equal("Game is Paused!", game.Text("txtTurn"));
        Assert.Equal(new[] { 3, 5, 4, 0 }, Enumerable.Range(3, 4).Select(game.Stones));
        game.Command("tap play");
        game.Wait(20);
        // k3's fourth stone lands in k7, so the turn passes. The computer's move then leaves at
        // least one of pits 7 to 12 empty.
        Assert.Equal(new[] { 0, 5, 5, 1 }, Enumerable.Range(3, 4).Select(game.Stones));
        Assert.Contains(Enumerable.Range(7, 6), pit => game.Stones(pit) == 0);
    }

    [Fact]
    public void AgainStartsTheSceneAnew()
    {
        Game game = new Game("core");
        game.Command("tap k2");
        game.Wait(10);
        Assert.StartsWith("scene core,", game.Command("tap again"));
        // The short wait lets the reloaded scene reset its score text and its four stones per pit.
        game.Wait(0.1f);
        Assert.Equal("Human : 0", game.Text("p1"));
        Assert.All(new[] { 0, 1, 2, 3, 4, 5, 7, 8, 9, 10, 11, 12 }, pit => Assert.Equal(4, game.Stones(pit)));
    }

    [Theory]
    [InlineData("k0")]
    [InlineData("k7")]
    [InlineData("k6")]
    public void ATapOnAnEmptyOwnPitAnotherSidesPitOrAStoreMovesNothing(string pit)
    {
        Game game = new Game("mainTRTek");
        // k0 is empty, k7 is on the computer's side, and k6 is a store, so none of them may start
        // a move. k1 still plays after them.
        Play.Set("k1=4 k7=4 k12=4");
        game.Command("tap " + pit);
        game.Wait(5);
        Assert.Equal("k1=4 k7=4 k12=4", Play.Pits(game));
        Assert.Equal("Oynayan Oyuncu", game.Text("txtTurn"));
        game.Command("tap k1");
        // Right after the tap, only one stone of k1 has moved on to k2.
        Assert.Equal("k1=3 k2=1 k7=4 k12=4", Play.Pits(game));
    }
}
