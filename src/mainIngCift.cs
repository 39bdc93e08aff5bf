/*
 * Runs a two-player sowing game on a 14-position board. Each frame, Update reads the buttons and
 * takes a pit choice from a touch (or from AutoPlayer for player 2), then hands the stones found
 * at that position to the step coroutine. step moves those stones one at a time into the following
 * positions and scores at indices 6 and 13. It then starts rule1Control, rule2Control and
 * ruleNoStone, which capture stones through moveStones after timed waits. No counts are stored:
 * every pit size is read back from stone positions. The wait flag blocks new moves until
 * ruleNoStone clears it, and gameOver switches Update to showing the result.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class mainIngCift : MonoBehaviour
{
    public GUIText txtTurn;
    public GUIText p1, p2;
    private bool autoplay;
    public GameObject mangala;
    public GUITexture menu, play, pause, again;
    public AudioClip stone;
    /// <summary>
    /// Original button tint, read from again in Start; BtnRenk restores any flashed button to this
    /// colour.
    /// </summary>
    Color renk;

    static private Dictionary<string, int> bf, bg;
    private bool player1play = true;
    /// <summary>
    /// stepNo is -1 when no move is chosen. TouchControl or AutoPlayer sets it to a pit index, and
    /// Update, step and KuyuRenk read it within the same frame. Each point is one stone, either
    /// sown into index 6 or 13 or moved by moveStones.
    /// </summary>
    private int stepNo = -1, p1point = 0, p2point = 0;
    /// <summary>
    /// wait is true from a chosen move until the end of ruleNoStone, so no second move can start
    /// while stones are still moving.
    /// </summary>
    bool gameOver = false, wait = false;

    /// <summary>
    /// Stones taken from the chosen pit, filled by Update and walked by step.
    /// </summary>
    private ArrayList stoneList = new ArrayList();
    private ArrayList allStone = new ArrayList();
    private ArrayList kuyular = new ArrayList();
    /// <summary>
    /// Board positions as (x, z), indexed like kuyular. Indices 0–5 form the z = 0 row, 6 sits at
    /// the right end, 7–12 form the z = 1.7 row running back leftwards, and 13 sits at the left
    /// end.
    /// </summary>
    private Point[] StepList = new Point[] { 
        new Point(-6.5, 0), new Point(-4.5, 0), new Point(-2.5, 0), new Point(-0.5, 0), new Point(1.5, 0),
		new Point(3.5, 0), new Point(5.5, 0.6), new Point(3.5, 1.7), new Point(1.5, 1.7), new Point(-0.5, 1.7),
		new Point(-2.5, 1.7), new Point(-4.5, 1.7), new Point(-6.5, 1.7), new Point(-8.5, 0.6)
	};

    /// <summary>
    /// Maps index i to 12 − i, the pit across the board (2 → 10, 5 → 7); callers pass only 0–5 or
    /// 7–12.
    /// </summary>
    private int[] KarsiKuyuNo = new int[] { 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 };

    Color[] myColors = { Color.red, Color.blue, Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear };

    void Start()
    {
        AdMobPlugin.HideBannerView();
        menu = GameObject.Find("geri").guiTexture;
        pause = GameObject.Find("pause").guiTexture;
        play = GameObject.Find("play").guiTexture;
        again = GameObject.Find("again").guiTexture;
        stone = new AudioClip();

        p1 = GameObject.Find("p1").guiText;
        p2 = GameObject.Find("p2").guiText;
        txtTurn = GameObject.Find("txtTurn").guiText;

        renk = again.color;

        // Time.timeScale is global and survives a scene load, so a reload made after a pause or a
        // finished game would otherwise start frozen.
        Time.timeScale = 1;

        // Expects 48 spheres named Sphere1 to Sphere48 and 14 board objects named k0 to k13 in the
        // scene.
        for (int i = 1; i < 49; i++)
        {
            allStone.Add(GameObject.Find("Sphere" + i).gameObject);
        }

        for (int i = 0; i < 14; i++)
        {
            kuyular.Add(GameObject.Find("k" + i).gameObject);
        }
    }

    void Update()
    {
        ButtonControl();
        if (!gameOver)
        {
            p1.text = "Player 1 : " + p1point;
            p2.text = "Player 2 : " + p2point;

            if (!wait)
            {
                if (player1play)
                {
                    txtTurn.text = "Player 1 is playing";
                }
                else
                {
                    txtTurn.text = "Player 2 is playing";
                }

                if (player1play)
                {
                    TouchControl();
                }
                else
                {
                    if (autoplay)
                    {
                        AutoPlayer();
                    }
                    else
                    {
                        TouchControl();
                    }
                }

                // The three assignments below must follow this order: step and KuyuRenk read
                // stepNo synchronously inside StartCoroutine, before stepNo is reset to -1
                // underneath.
                if (stepNo > -1)
                {
                    txtTurn.text = "Please wait...";
                    wait = true;

                    stoneList = GetStoneList(StepList[stepNo]);
                    StartCoroutine(KuyuRenk(stepNo, new Color(0f, 0.7f, 0.9f, 0.1f), stoneList.Count));

                    // An empty chosen pit only flashes for 0.5 s; the turn does not change and
                    // input is accepted again at once.
                    if (stoneList.Count > 0)
                    {
                        StartCoroutine(step());
                    }
                    else
                    {
                        wait = false;
                    }

                    stepNo = -1;
                }
            }
        }
        else
        {
            // Time.timeScale = 0 freezes WaitForSeconds, so the ruleNoStone started here never
            // gets past its first wait; it is started only while time runs. Score() still sets
            // the final text every frame.
            if (Time.timeScale != 0)
                StartCoroutine(ruleNoStone());
            Score();
            Time.timeScale = 0;
        }
    }

    /// <summary>
    /// Only the first touch is tested, and only one button acts per frame.
    /// </summary>
    void ButtonControl()
    {
        if (Input.touchCount > 0)
        {
            Touch t = Input.touches[0];
            if (menu.HitTest(t.position))
            {
                StartCoroutine(BtnRenk(menu));
                Application.LoadLevel("menuIng");
            }
            else if (play.HitTest(t.position))
            {
                StartCoroutine(BtnRenk(play));
                Time.timeScale = 1;
            }
            else if (pause.HitTest(t.position))
            {
                txtTurn.text = "Game is Paused!";
                StartCoroutine(BtnRenk(pause));
                // While timeScale is 0, every WaitForSeconds in the sowing and rule coroutines
                // stops until play sets it back to 1.
                Time.timeScale = 0;
            }
            else if (again.HitTest(t.position))
            {
                StartCoroutine(BtnRenk(again));
                txtTurn.text = "Game is starting again...";
                Application.LoadLevel("mainIngCift");
            }
        }
    }

    /// <summary>
    /// Collects the stones lying strictly within 0.4 of the point on both x and z; height is not
    /// checked.
    /// </summary>
    ArrayList GetStoneList(Point point)
    {
        ArrayList myList = new ArrayList();
        foreach (GameObject child in allStone)
        {
            if (child.gameObject.rigidbody.position.x < point.getX() + 0.4f)
            {
                if (child.gameObject.rigidbody.position.x > point.getX() - 0.4f)
                {
                    if (child.gameObject.rigidbody.position.z < point.getZ() + 0.4f)
                    {
                        if (child.gameObject.rigidbody.position.z > point.getZ() - 0.4f)
                        {
                            myList.Add(child);
                        }
                    }
                }
            }
        }
        return myList;
    }

    IEnumerator step()
    {
        if (stoneList.Count > 0)
        {
            // counter begins at the chosen index, so the first stone lands one position further on
            // and the chosen pit is left empty.
            int counter = stepNo;
            foreach (GameObject child in stoneList)
            {
                counter++;
                if (counter > 13)
                {
                    counter = 0;
                }
                // Sowing skips the opponent's end position: player 1 wraps from 12 to 0 past 13,
                // and player 2 jumps from 5 to 7 past 6.
                if (counter == 13 && player1play)
                {
                    counter = 0;
                }
                if (counter == 6 && !player1play)
                {
                    counter = 7;
                }
                GameObject kuyu = (GameObject)kuyular[counter];
                float positionX = StepList[counter].getX();
                float positionZ = StepList[counter].getZ();

                // Lerp with t = 1 returns the target exactly, so the stone jumps to a random z
                // within the target's 0.4 band.
                child.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(child.gameObject.rigidbody.position.x, child.gameObject.rigidbody.position.y, child.gameObject.rigidbody.position.z), new Vector3(positionX, 0.9f, RG(positionZ - 0.4f, positionZ + 0.4f)), 1);
                child.audio.Play();
                kuyu.renderer.material.color = Color.Lerp(Color.white, Color.red, 0.5F);

                // Example: player 1 sows 4 stones from index 2 into 3, 4, 5 and 6; the stone in 6
                // scores a point, and the last stone ending on 6 keeps the turn.
                if (counter == 6)//evler
                {
                    p1point++;
                }
                else if (counter == 13)
                {
                    p2point++;
                }
                yield return new WaitForSeconds(1.5f);
                kuyu.renderer.material.color = Color.Lerp(Color.red, Color.white, 1f);
            }
            // A last stone in either end position leaves player1play unchanged, so the same player
            // moves again.
            if (counter != 6 && counter != 13)
            {
                StartCoroutine(rule1Control(counter));
                StartCoroutine(rule2Control(counter));
                if (player1play)
                {
                    player1play = false;
                }
                else
                {
                    player1play = true;
                }
            }
        }
        // Runs after every sowing, including a free-turn one, and is the only place that clears
        // wait.
        StartCoroutine(ruleNoStone());
    }

    IEnumerator rule1Control(int counter)
    {
        yield return new WaitForSeconds(2f);
        // The turn has already been flipped, so !player1play here means player 1 just moved. If
        // the last pit on the mover's own row now holds exactly one stone and the opposite pit
        // holds any, both pits go to the mover's end.
        if (!player1play && counter < 6 && counter >= 0)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
            if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0)
            {
                moveStones(BizimKuyu, "h1");
                moveStones(KarsiKuyu, "h1");
            }
        }
        else if (player1play && counter <= 12 && counter >= 7)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
            if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0)
            {
                moveStones(BizimKuyu, "h2");
                moveStones(KarsiKuyu, "h2");
            }
        }
    }

    void TouchControl()
    {
        stepNo = -1;
        string name = string.Empty;
        if (Input.touchCount > 0)
        {
            var tapPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
            RaycastHit hit;
            var ray = Camera.main.ScreenPointToRay(tapPos);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                // A hit on a collider without a rigidbody throws here; the catch leaves name
                // empty, so no pit is chosen.
                try
                {
                    name = hit.rigidbody.gameObject.name;
                }
                catch (System.NullReferenceException)
                {
                }
            }

            // Each player may pick only their own six pits; the end positions and the other row
            // are ignored.
            if (player1play)
            {
                switch (name)
                {
                    case "k0": stepNo = 0; break;
                    case "k1": stepNo = 1; break;
                    case "k2": stepNo = 2; break;
                    case "k3": stepNo = 3; break;
                    case "k4": stepNo = 4; break;
                    case "k5": stepNo = 5; break;
                }
            }
            else
            {
                switch (name)
                {
                    case "k7": stepNo = 7; break;
                    case "k8": stepNo = 8; break;
                    case "k9": stepNo = 9; break;
                    case "k10": stepNo = 10; break;
                    case "k11": stepNo = 11; break;
                    case "k12": stepNo = 12; break;
                }
            }
        }
    }

    /// <summary>
    /// Row sides are split at z = 0.65, and x within (-7.5, 4.5) excludes both end positions and
    /// the moveStones targets. A stone exactly at z = 0.65 is counted in neither row.
    /// </summary>
    IEnumerator ruleNoStone()
    {
        yield return new WaitForSeconds(2f);
        ArrayList player1 = new ArrayList();
        ArrayList player2 = new ArrayList();
        foreach (GameObject child in allStone)
        {
            if (child.gameObject.rigidbody.position.x < 4.5f)
            {
                if (child.gameObject.rigidbody.position.x > -7.5f)
                {
                    if (child.gameObject.rigidbody.position.z < 0.65f)
                    {
                        if (child.gameObject.rigidbody.position.y > 0.33f)
                        {
                            player1.Add(child);
                        }
                    }
                }
            }
            if (child.gameObject.rigidbody.position.x < 4.5)
            {
                if (child.gameObject.rigidbody.position.x > -7.5)
                {
                    if (child.gameObject.rigidbody.position.z > 0.65)
                    {
                        if (child.gameObject.rigidbody.position.y > 0.33f)
                        {
                            player2.Add(child);
                        }
                    }
                }
            }
        }
        if (player1.Count == 0 && player2.Count == 0)
        {
            yield return new WaitForSeconds(2f);
            Score();
            gameOver = true;
        }
        else
        {
            // When one row is empty, the other row's stones are credited to the player whose row
            // emptied, and the game ends.
            if (player1.Count == 0)
            {
                moveStones(player2, "h1");
                yield return new WaitForSeconds(2f);
                Score();
                gameOver = true;
            }
            else if (player2.Count == 0)
            {
                moveStones(player1, "h2");
                yield return new WaitForSeconds(2f);
                Score();
                gameOver = true;
            }
        }
        // wait is cleared only here, so input stays blocked until this check finishes, about 5.5
        // seconds after the last sown stone.
        yield return new WaitForSeconds(2f);
        wait = false;

    }

    void Score()
    {
        // Compares only the running totals, so it is correct only after all captures have been
        // added.
        if (p1point > p2point)
        {
            txtTurn.text = "Winner: Player 1";
        }
        else if (p2point > p1point)
        {
            txtTurn.text = "Winner: Player 2";
        }
        else if (p1point == p2point)
        {
            txtTurn.text = "the game ended in a draw";
        }
    }

    /// <summary>
    /// "h1" sends stones near x = 5.6 (beside index 6) and credits player 1, "h2" sends them near x
    /// = -8.7 (beside index 13) and credits player 2; any other aim does nothing.
    /// </summary>
    void moveStones(ArrayList list, string aim)
    {
        if (aim.Equals("h1"))
        {
            foreach (GameObject child in list)
            {
                child.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(child.gameObject.rigidbody.position.x, child.gameObject.rigidbody.position.y, child.gameObject.rigidbody.position.z), new Vector3(5.6f, 0.5f, RG(-0.5f, 2)), 1);
                p1point++;
            }
        }
        else if (aim.Equals("h2"))
        {
            foreach (GameObject child in list)
            {
                child.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(child.gameObject.rigidbody.position.x, child.gameObject.rigidbody.position.y, child.gameObject.rigidbody.position.z), new Vector3(-8.7f, 0.5f, RG(-0.5f, 2)), 1);
                p2point++;
            }
        }
    }

    IEnumerator rule2Control(int counter)
    {
        yield return new WaitForSeconds(2f);
        // Player 1 just moved (turns are already flipped). If the last stone landed on the
        // opponent's row and that pit now holds an even count, the mover takes the whole pit; 2 or
        // 4 stones are captured, 3 are not.
        if (!player1play && counter <= 12 && counter >= 7)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            if ((BizimKuyu.Count % 2) == 0)
            {
                moveStones(BizimKuyu, "h1");
            }
        }
        else if (player1play && counter <= 5 && counter >= 0)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            if ((BizimKuyu.Count % 2) == 0)
            {
                moveStones(BizimKuyu, "h2");
            }
        }
    }

    float RG(float min, float max)
    {
        return UnityEngine.Random.Range(min, max);
    }

    void AutoPlayer()
    {
        // Random.Range with int arguments excludes the upper bound, so random is 7 to 12, player 2's
        // pits.
        int random = UnityEngine.Random.Range(7, 13);
        ArrayList autoList = GetStoneList(StepList[random]);
        if (autoList.Count > 0)
        {
            stepNo = random;
        }
        else
        {
            // Retries until it hits a non-empty pit; with player 2's row empty it picks none.
            for (int i = 7; i < 13; i++)
            {
                if (GetStoneList(StepList[i]).Count > 0)
                {
                    AutoPlayer();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Highlights the pit for 1.5 s per stone, matching step's per-stone wait, plus 0.5 s. Example:
    /// 4 stones gives 6.5 s.
    /// </summary>
    IEnumerator KuyuRenk(int no, Color renk, int sayi)
    {
        // Passes because StartCoroutine runs this part synchronously, before Update resets stepNo.
        if (stepNo != -1)
        {
            GameObject go = (GameObject)kuyular[no];
            go.renderer.material.color = Color.Lerp(Color.white, renk, 0.5F);

            yield return new WaitForSeconds((sayi * 1.5f) + 0.5f);
            go.renderer.material.color = Color.Lerp(renk, Color.white, 1f);
        }
    }

    /// <summary>
    /// Uses scaled time, so a button pressed while paused stays white until play restarts time.
    /// </summary>
    IEnumerator BtnRenk(GUITexture g)
    {
        g.color = Color.white;
        yield return new WaitForSeconds(1f);
        g.color = renk;
    }

}
