using System.Collections.Generic;
using System.Text.RegularExpressions;
using Host;
using UnityEngine;
using Xunit;

/// <summary>The tests' helpers: a board set pit by pit, the pits that hold stones, and a whole game.</summary>
static class Play
{
    /// <summary>Puts the stones into the pits as "k0=1 k11=3" says; the others leave the board.</summary>
    public static void Set(string pits)
    {
        int stone = 1;
        foreach (Match m in Regex.Matches(pits, @"k(\d+)=(\d+)"))
        {
            int pit = int.Parse(m.Groups[1].Value);
            for (int i = 0; i < int.Parse(m.Groups[2].Value); i++)
                GameObject.Find("Sphere" + stone++).rigidbody.position = new Vector3(Scenes.Pits[pit, 0] - 0.2f + 0.05f * (i % 8), 0.5f, Scenes.Pits[pit, 1]);
        }
        for (; stone <= 48; stone++)
            GameObject.Find("Sphere" + stone).rigidbody.position = new Vector3(20, 0, 20);
    }

    /// <summary>Starts the scene with the stones as board says, taps the pit and plays on for that many seconds.</summary>
    public static Game Move(string scene, string board, string pit, float seconds)
    {
        Game game = new Game(scene);
        Set(board);
        game.Command("tap " + pit);
        game.Wait(seconds);
        return game;
    }

    /// <summary>
    /// Once all 48 stones are in the stores, the one of "first wins|second wins|draw" that
    /// the stores call for.
    /// </summary>
    public static string Winner(Game game, string winners)
    {
        int points1 = game.Stones(6), points2 = game.Stones(13);
        Assert.Equal(48, points1 + points2);
        return winners.Split('|')[points1 > points2 ? 0 : points1 < points2 ? 1 : 2];
    }

    /// <summary>The pits that hold stones, as "k3=1 k6=4".</summary>
    public static string Pits(Game game)
    {
        List<string> pits = new List<string>();
        for (int pit = 0; pit < 14; pit++)
        {
            int stones = game.Stones(pit);
            if (stones > 0)
                pits.Add("k" + pit + "=" + stones);
        }
        return string.Join(" ", pits);
    }

    /// <summary>
    /// Plays until both rows are empty and a few seconds more: whenever txtTurn is turn1 (or
    /// turn2), it taps the first pit of that side that holds stones. Gives the taps made.
    /// </summary>
    public static int ToTheEnd(Game game, string turn1, string turn2 = null)
    {
        int taps = 0;
        for (int i = 0; i < 4000 && RowsHoldStones(game); i++)
        {
            game.Wait(0.5f);
            string turn = game.Text("txtTurn");
            int first = turn == turn1 ? 0 : turn == turn2 ? 7 : -1;
            for (int pit = first; first >= 0 && pit < first + 6; pit++)
            {
                if (game.Stones(pit) > 0)
                {
                    game.Command("tap k" + pit);
                    taps++;
                    break;
                }
            }
        }
        game.Wait(5);
        return taps;
    }

    static bool RowsHoldStones(Game game)
    {
        for (int pit = 0; pit < 13; pit++)
            if (pit != 6 && game.Stones(pit) > 0)
                return true;
        return false;
    }
}
