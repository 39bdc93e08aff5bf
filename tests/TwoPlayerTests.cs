/*
 * Tests the two-player scenes, where both rows are tapped by hand, and the core2 and core3 scenes,
 * whose boards wait for an OnGUI button before they play. Command("gui …") presses such a button.
 * Play.Set and Play.Move prepare the board, Play.Pits reads it back, and Play.ToTheEnd plays
 * either one side or both sides to the end.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class TwoPlayerTests
{
    [Theory]
    [InlineData("menuTR", "ikioyuncu", "1.Oyuncu : 0", "Oynayan 1.Oyuncu", "Oynayan 2.Oyuncu", "Kazanan: 1.Oyuncu|Kazanan: 2.Oyuncu|Oyun berabere", "scene menuTR,")]
    [InlineData("menuIng", "multiplayer", "Player 1 : 0", "Player 1 is playing", "Player 2 is playing", "Winner: Player 1|Winner: Player 2|the game ended in a draw", "scene menuIng,")]
    public void TwoPlayersEachTapTheirOwnPitsToTheEnd(string menu, string button, string p1, string turn1, string turn2, string winners, string back)
    {
        Random.seed = 3;
        Game game = new Game(menu);
        game.Command("tap " + button);
        // k7 belongs to player 2 and is tapped before player 1 has moved. After 5 seconds every
        // pit still holds 4.
        game.Command("tap k7");
        game.Wait(5);
        Assert.False(AdMobPlugin.BannerShown);
        Assert.Equal(new[] { p1, turn1 }, new[] { game.Text("p1"), game.Text("txtTurn") });
        Assert.All(Enumerable.Range(0, 13).Where(pit => pit != 6), pit => Assert.Equal(4, game.Stones(pit)));

        // k3's four stones go to k4, k5, k6 and k7. The last one leaves player 1's row, so the
        // turn passes to player 2.
        game.Command("tap k3");
        game.Wait(15);
        string board = Play.Pits(game);
        Assert.Equal(turn2, game.Text("txtTurn"));
        // Player 2 may not move from player 1's k0, so the board must stay as it was recorded.
        game.Command("tap k0");
        game.Wait(20);
        Assert.Equal(board, Play.Pits(game));
        // k8 holds four stones at this point, and sowing them empties it.
        game.Command("tap k8");
        game.Wait(10);
        Assert.Equal(0, game.Stones(8));

        // With both turn texts given, ToTheEnd taps for each player in turn.
        Play.ToTheEnd(game, turn1, turn2);
        Assert.Equal(Play.Winner(game, winners), game.Text("txtTurn"));
        Assert.StartsWith(back, game.Command("tap geri"));
    }

    [Fact]
    public void ALastStoneOfPlayer2InAnEmptyPitOfPlayer1CapturesNothing()
    {
        // k0's stone lands in k1, which is empty, but the opposite k11 is empty too, and the turn
        // passes. k12's seven stones then go to k13 and to k0 through k5. The last one ends in
        // player 1's empty k5 and takes nothing.
        Game game = Play.Move("mainIngCift", "k0=1 k7=2 k12=7", "k0", 6);
        game.Command("tap k12");
        game.Wait(14);
        Assert.Equal("k0=1 k1=2 k2=1 k3=1 k4=1 k5=1 k7=2 k13=1", Play.Pits(game));
        Assert.Equal("Player 2 : 1", game.Text("p2"));
    }

    [Theory]
    [InlineData("core2", "Insana karsi oyna!", "0 5 5 5 1")]
    [InlineData("core2", "Telefona karsi oyna!", "0 5 5 5 1")]
    [InlineData("core3", "Insana karsi oyna!", "3 5 4 4 0")]
    [InlineData("core3", "Telefona karsi oyna!", "3 5 4 4 0")]
    public void TheBoardStartsStoppedUntilAnOnGuiButtonStartsAGame(string scene, string mode, string sown)
    {
        Random.seed = 11;
        Game game = new Game(scene);
        // Before a mode is chosen, a tap only reports the OnGUI buttons and moves no stone.
        Assert.Contains("buttons: Insana karsi oyna! | Telefona karsi oyna! | Cikis! | yeni oyun", game.Command("tap k2"));
        Assert.Equal(4, game.Stones(2));

        game.Command("gui " + mode);
        game.Command("tap k2");
        // core2 sows all four stones of k2 at once. core3 has moved only the first stone when the
        // board is read.
        Assert.Equal(sown, string.Join(" ", Enumerable.Range(2, 5).Select(game.Stones)));
        Assert.Equal("Player 1 : 0", game.Text("p1"));

        bool person = mode.StartsWith("Insana");
        // Against the phone, only player 1's turns are tapped. The other side is left to the game.
        Assert.True(Play.ToTheEnd(game, "Oynayan Player 1", person ? "Oynayan Player 2" : null) > 0);
        // The "||" text leaves only Winner's check that the stores hold all 48 stones.
        Play.Winner(game, "||");
        Assert.Equal("Player 2 : " + game.Stones(13), game.Text("p2"));
    }

    [Fact]
    public void InCore2ATapOnAnEmptyOwnPitMovesNothingAndKeepsTheTurnOpen()
    {
        Game game = new Game("core2");
        game.Command("gui Insana karsi oyna!");
        Play.Set("k1=4 k7=4");
        game.Command("tap k0");
        game.Wait(5);
        Assert.Equal("Oynayan Player 1", game.Text("txtTurn"));
        game.Command("tap k1");
        Assert.Equal("k2=1 k3=1 k4=1 k5=1 k7=4", Play.Pits(game));
    }

    [Theory]
    [InlineData("core2")]
    [InlineData("core3")]
    public void APhoneGameStartedAgainOnTheEmptyBoardOfAnEndedGameWaitsForAMoveThatCannotCome(string scene)
    {
        Game game = new Game(scene);
        game.Command("gui Telefona karsi oyna!");
        Play.Set("k5=2 k9=1");
        game.Command("tap k5");
        game.Wait(15);
        // All three stones end in k6 and the game is over.
        Assert.Equal("k6=3", Play.Pits(game));
        // Choosing the phone mode again leaves p1 at 3 and shows player 2's turn, and it does not
        // refill the board.
        game.Command("gui Telefona karsi oyna!");
        game.Wait(10);
        Assert.Equal(new[] { "Player 1 : 3", "Oynayan Player 2" }, new[] { game.Text("p1"), game.Text("txtTurn") });
    }

    [Theory]
    [InlineData("core2", "Cikis!", "the game has quit")]
    [InlineData("core2", "yeni oyun", "scene menuTR,")]
    [InlineData("core3", "Cikis!", "the game has quit")]
    [InlineData("core3", "yeni oyun", "scene menuTR,")]
    public void TheOtherOnGuiButtonsQuitOrLoadSceneZero(string scene, string button, string shown)
    {
        Game game = new Game(scene);
        // Cikis! quits the game. "yeni oyun" loads menuTR.
        Assert.StartsWith(shown, game.Command("gui " + button));
    }
}
