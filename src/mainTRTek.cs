/*
 * Runs a single-player mangala board in Unity. The touching player sows from pits 0-5 and a
 * randomly choosing computer sows from pits 7-12, with 48 stone spheres moved between fixed pit
 * positions. Update turns a touch or AutoPlayer's pick into stepNo, then starts step(), which
 * moves that pit's stones one by one to the following pits and counts those landing in a store.
 * The wait flag blocks new moves from then until ruleNoStone, started after every sowing, clears
 * it. Captures are checked by rule1Control and rule2Control after a delay, and the game ends once
 * a row has no stones.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class mainTRTek : MonoBehaviour {

    /// <summary>
    /// Except mangala, Start replaces these public fields with objects found by name in the scene,
    /// so values set in the inspector are not kept.
    /// </summary>
    public GUIText txtTurn;

    public GUIText p1;
    public GUIText p2;
    
    public GameObject mangala;
    public GUITexture menu, play, pause, again;

    public AudioClip stone;
    
    /// <summary>
    /// Set once a row runs empty; from then on Update only shows the result.
    /// </summary>
    bool gameOver;
    /// <summary>
    /// Original colour of the again button; BtnRenk restores every button to this one colour after
    /// its white flash.
    /// </summary>
    Color renk;
    
    /// <summary>
    /// True while it is the touching player's turn; step() flips it after a sowing that does not
    /// end in a store.
    /// </summary>
    bool player1play = true;
    /// <summary>
    /// When false, the second side is also chosen by touch, from pits 7-12.
    /// </summary>
    bool autoplay = true;
    /// <summary>
    /// True from the start of a move until ruleNoStone finishes; while set, Update takes no new pit
    /// choice.
    /// </summary>
    bool wait;

    int p1point, p2point;
    /// <summary>
    /// Pit index chosen this frame, or -1 for none; TouchControl resets it on every call and Update
    /// resets it after starting the move.
    /// </summary>
    int stepNo = -1;

    /// <summary>
    /// Stones taken from the chosen pit, filled by Update and iterated by step().
    /// </summary>
    ArrayList stoneList = new ArrayList();
    ArrayList allStone = new ArrayList();
    /// <summary>
    /// Pit objects k0 to k13, indexed the same way as StepList and used for highlighting.
    /// </summary>
    ArrayList kuyular = new ArrayList();

    /// <summary>
    /// Positions (x, z) for indices 0-13: 0-5 are the player's pits from left to right, 6 the
    /// player's store, 7-12 the computer's pits running back from right to left on the far row, and
    /// 13 the computer's store. Sowing goes up through the indices, so it travels round the board.
    /// </summary>
    Point[] StepList = new Point[]{   new Point(-6.5, 0), new Point(-4.5, 0), new Point(-2.5, 0),
                                    new Point(-0.5, 0), new Point(1.5, 0), new Point(3.5, 0), new Point(5.5, 0.6),

                                    new Point(3.5, 1.7), new Point(1.5, 1.7), new Point(-0.5, 1.7),
                                    new Point(-2.5, 1.7), new Point(-4.5, 1.7), new Point(-6.5, 1.7), new Point(-8.5, 0.6)
   };

    /// <summary>
    /// Opposite pit for each index: pit i faces pit 12 - i, so pit 2 faces pit 10 and pit 8 faces
    /// pit 4.
    /// </summary>
    int[] KarsiKuyuNo = new int[]{ 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 };

    Color[] myColors = new Color[]{ Color.red, Color.blue, Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear};
	
	// Use this for initialization
    void Start()
    {
        // Keeps the banner hidden in the game scene; Update repeats this every frame.
        AdMobPlugin.HideBannerView();
        menu = GameObject.Find("geri").guiTexture;
        pause = GameObject.Find("pause").guiTexture;
        play = GameObject.Find("play").guiTexture;
        again = GameObject.Find("again").guiTexture;
        
       
        stone = new AudioClip();

        p1 = GameObject.Find("p1").guiText;
        p2 = GameObject.Find("p2").guiText;
        txtTurn = GameObject.Find("txtTurn").guiText;
        
        // Taken from the again button only; BtnRenk restores every button to it.
        renk = again.color;
        
        // Time.timeScale is global and outlasts a scene load, so a reload after pause or game over
        // would otherwise start frozen.
        Time.timeScale = 1f;

        // Finds Sphere1 to Sphere48, as i runs from 1 to 48.
        for (int i = 1; i < 49; i++)
        {
            allStone.Add(GameObject.Find("Sphere" + i.ToString()).gameObject);
        }
        
        for (int i = 0; i < 14; i++)
        {
            
            kuyular.Add(GameObject.Find("k" + i.ToString()).gameObject);
        }
    }

    void Update()
    {
        AdMobPlugin.HideBannerView();
        
        // Buttons are checked every frame, even during a move or after game over.
        ButtonControl();
        if (gameOver == false)
        {
            // Scores are redrawn every frame while play lasts.
            p1.text = "Oyuncu : " + p1point.ToString();
            p2.text = "Bilgisayar : " + p2point.ToString();
            
            if (!wait)
            {
                if (player1play)
                {
                    txtTurn.text = "Oynayan Oyuncu";
                }
                else
                {
                    txtTurn.text = "Oynayan Bilgisayar";
                }


                // The player always chooses by touch; the other side is chosen by AutoPlayer, or
                // by touch as well when autoplay is off.
                if (player1play)
                {
                    TouchControl();
                }
                else if (autoplay)
                {
                    AutoPlayer();
                }
                else
                {
                    TouchControl();
                }

                // A pit was chosen this frame, either by touch or by AutoPlayer.
                if (stepNo>-1)
                {
                    txtTurn.text = "Lutfen bekleyin...";
                    // Blocks further input until ruleNoStone clears it.
                    wait = true;
                    
                    
                    stoneList = GetStoneList(StepList[stepNo]);
                    // Highlights the chosen pit for 1.5 s per stone plus 0.5 s, matching step()'s
                    // pace; 4 stones give 6.5 s.
                    StartCoroutine(KuyuRenk(stepNo, new Color(0, 0.7f, 0.9f, 0.1f), stoneList.Count));
                    
                    if (stoneList.Count > 0)
                    {
                        // StartCoroutine runs step() up to its first yield at once, so step()
                        // copies stepNo before the reset below; resetting earlier would make it
                        // start from -1.
                        StartCoroutine(step());
                    }
                    else
                    {
                        // An empty pit is no move: input reopens and the turn does not change.
                        wait = false;
                    }
                    stepNo = -1;
                }
            }
        }
        else
        {
            // Runs every frame once the game is over. Time.timeScale 0 stops the WaitForSeconds
            // inside ruleNoStone from finishing, so it is started only while time runs.
            if (Time.timeScale != 0)
                StartCoroutine(ruleNoStone());
            Score();
            Time.timeScale = 0f;                   
        }
    }
   

    /// <summary>
    /// Only the first touch is tested, and it fires on every frame the finger stays on a button.
    /// </summary>
    void ButtonControl()
    {
        if (Input.touchCount > 0)
        {
            Touch ilk = Input.touches[0];
            if (menu.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(menu));
                // Loads the scene at build index 0.
                Application.LoadLevel(0);
            }
            else if (play.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(play));
                
                    // Resumes after a pause; with time running again, the delays in the coroutines
                    // continue.
                    Time.timeScale = 1f;
                
            }
            else if (pause.HitTest(ilk.position))
            {
                txtTurn.text = "oyun durduruldu!";
                StartCoroutine(BtnRenk(pause));
                // Freezes every WaitForSeconds, so a running move and the pause button's own flash
                // continue only after play is touched.
                Time.timeScale = 0f;

            }
            else if (again.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(again));
                txtTurn.text = "oyun yeniden başlıyor...";
                
                    // Reloads this scene; Start then sets the time scale back to 1.
                    Application.LoadLevel("mainTRTek");

            }
        }
    }
    
    /// <summary>
    /// Returns the stones whose rigidbody x and z each lie strictly within 0.6 of the point,
    /// whatever their height. For pit 3 at (-0.5, 0) that is x in (-1.1, 0.1) and z in (-0.6, 0.6).
    /// The Point's second value is used as z.
    /// </summary>
    ArrayList GetStoneList(Point point)
    {
        ArrayList returnArray = new ArrayList();
        foreach (GameObject stone in allStone)
        {
            if (stone.gameObject.rigidbody.position.x < point.getX() + 0.6f)
            {
                if (stone.gameObject.rigidbody.position.x > point.getX() - 0.6f)
                {
                    if (stone.gameObject.rigidbody.position.z < point.getZ() + 0.6f)
                    {
                        if (stone.gameObject.rigidbody.position.z > point.getZ() - 0.6f)
                        {
                            returnArray.Add(stone);
                        }
                    }
                }

            }

        }
        return returnArray;
    }

    /// <summary>
    /// Moves each stone of stoneList to the next index in turn, 1.5 s apart, and scores the stones
    /// that land in a store.
    /// </summary>
    IEnumerator step()
    {
        if (stoneList.Count > 0)
        {
            
            // Starts at the sown pit, so the first stone goes to the next index.
            int counter = stepNo;
           
            foreach (GameObject stone in stoneList)
            {
                counter++;
                // Index 13 is followed by 0.
                if (counter > 13)
                {
                    counter = 0;
                }
                // The player skips the computer's store, so after pit 12 comes pit 0.
                if (counter == 13 && player1play)
                {
                    counter = 0;
                }
                // The computer skips the player's store, so after pit 5 comes pit 7.
                if (counter == 6 && !player1play)
                {
                    counter = 7;
                }
                GameObject kuyu = (GameObject)(kuyular[counter]);
                float positionX = StepList[counter].getX();
                float positionZ = StepList[counter].getZ();
                
                // Lerp with t = 1 returns the target, so the stone jumps to the pit centre at
                // height 0.9, with z scattered by up to 0.4.
                stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), new Vector3(positionX, 0.9f, RG(positionZ - 0.4f, positionZ + 0.4f)), 1);
                stone.audio.Play();
                
                // The pit is tinted halfway between white and red while the stone lands; t = 1
                // below sets it back to plain white.
                kuyu.renderer.material.color = Color.Lerp(Color.white, Color.red,0.5f);
                if (counter == 6)
                {
                    p1point++;
                }
                else if (counter == 13)
                {
                    p2point++;
                }
                yield return new WaitForSeconds(1.5f);
                kuyu.renderer.material.color = Color.Lerp(Color.red, Color.white,1);
            }
            
            // Ending in a store gives the same side another move; otherwise captures are checked
            // and the turn passes.
            if (counter != 6 && counter != 13)
            {
                // Both wait 2 s before looking, so they run after player1play has flipped; in
                // their checks, false means the player has just sown.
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
        // Started after every move, an extra-turn move included; it clears wait after at least 2
        // s.
        StartCoroutine(ruleNoStone());
    }

    /// <summary>
    /// Capture on a pit that was empty before the last stone: the player ending on its own pits
    /// 0-5, or the computer on 7-12. Both that stone and the opposite pit go to the sowing side's
    /// store.
    /// </summary>
    IEnumerator rule1Control(int counter)
    {
        yield return new WaitForSeconds(2f);
        if (player1play == false)
        {
            if(counter < 6 && counter >= 0)
            {
                ArrayList BizimKuyu = GetStoneList(StepList[counter]);
                ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);

                // One stone means the pit was empty before the last stone landed.
                if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0)
                {
                    moveStones(BizimKuyu, "h1");
                    moveStones(KarsiKuyu, "h1");
                }
            }
        }
        else
        {
            if(counter <= 12 && counter >= 7)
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
    }


    /// <summary>
    /// Turns a touch into a pit choice by raycast. On the player's turn only the names k0-k5 count,
    /// otherwise only k7-k12; any other hit leaves stepNo at -1.
    /// </summary>
    void TouchControl()
    {
        stepNo = -1;
        string ObjectName = string.Empty;
        if (Input.touchCount > 0)
        {
            Vector3 screenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
            
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(screenPos);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                try
                {
                    // A collider without a rigidbody throws here; the catch leaves the name empty,
                    // so no pit is chosen.
                    ObjectName = hit.rigidbody.gameObject.name;
                }
                catch (NullReferenceException) { }
            }

            if (player1play)
            {
                switch (ObjectName)
                {
                    case "k0":
                        stepNo = 0;
                        break;
                    case "k1":
                        stepNo = 1;
                        break;
                    case "k2":
                        stepNo = 2;
                        break;
                    case "k3":
                        stepNo = 3;
                        break;
                    case "k4":
                        stepNo = 4;
                        break;
                    case "k5":
                        stepNo = 5;
                        break;
                }
            }
            else
            {
                switch (ObjectName)
                {
                    case "k7":
                        stepNo = 7;
                        break;
                    case "k8":
                        stepNo = 8;
                        break;
                    case "k9":
                        stepNo = 9;
                        break;
                    case "k10":
                        stepNo = 10;
                        break;
                    case "k11":
                        stepNo = 11;
                        break;
                    case "k12":
                        stepNo = 12;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Checks the rows pit by pit, 0-5 and 7-12 in order, and keeps the stones of the first
    /// non-empty pit on each side.
    /// </summary>
    IEnumerator ruleNoStone2()
    {
        bool empty1 = false;
        bool empty2 = false;

        // Each lookup is also written into the stoneList field that Update and step() use for the
        // current move.
        ArrayList player1 = stoneList = GetStoneList(StepList[0]);
        ArrayList player2 = stoneList = GetStoneList(StepList[7]);

        if (player1.Count == 0)
        {
            player1 = stoneList = GetStoneList(StepList[1]);
            if (player1.Count == 0)
            {
                player1 = stoneList = GetStoneList(StepList[2]);
                if (player1.Count == 0)
                {
                    player1 = stoneList = GetStoneList(StepList[3]);
                    if (player1.Count == 0)
                    {
                        player1 = stoneList = GetStoneList(StepList[4]);
                        if (player1.Count == 0)
                        {
                            player1 = stoneList = GetStoneList(StepList[5]);
                            if (player1.Count == 0)
                            {
                                empty1 = true;
                            }
                        }
                    }
                }
            }
        }

        if (player2.Count == 0)
        {
            player2 = stoneList = GetStoneList(StepList[8]);
            if (player2.Count == 0)
            {
                player2 = stoneList = GetStoneList(StepList[9]);
                if (player2.Count == 0)
                {
                    player2 = stoneList = GetStoneList(StepList[10]);
                    if (player2.Count == 0)
                    {
                        player2 = stoneList = GetStoneList(StepList[11]);
                        if (player2.Count == 0)
                        {
                            player2 = stoneList = GetStoneList(StepList[12]);
                            if (player2.Count == 0)
                            {
                                empty2 = true;
                            }
                        }
                    }
                }
            }
        }

        if (empty1 && empty2)
        {
            yield return new WaitForSeconds(2f);
            gameOver = true;
        }
        else if (empty1)
        {
            // With only the player's row empty, the stones moved here are those of the first
            // non-empty computer pit found above.
            moveStones(player2, "h1");
            yield return new WaitForSeconds(2f);
            gameOver = true;
        }
        else if (empty2)
        {
            moveStones(player1, "h2");
            yield return new WaitForSeconds(2f);
            gameOver = true;
        }
        yield return new WaitForSeconds(2f);
        wait = false;
       
        if (gameOver)
        {
            Score();
            wait = true;
        }
    }

    /// <summary>
    /// Writes the result from the two counters; equal points give a draw.
    /// </summary>
    void Score()
    {
        if (p1point < p2point)
        {
            txtTurn.text = "Kazanan: Bilgisayar";
        }
        else if (p2point < p1point)
        {
            txtTurn.text = "Kazanan: Oyuncu";
        }
        else if (p1point == p2point)
        {
            txtTurn.text = "Oyun berabere";
        }
    }

    /// <summary>
    /// Finds each row's stones by area instead of pit by pit. An x between -7.5 and 4.5 leaves out
    /// both stores, z below or above 0.65 separates the rows, and only stones above 0.3 (near row)
    /// or 0.33 (far row) count.
    /// </summary>
    IEnumerator ruleNoStone()
    {
        yield return new WaitForSeconds(2f);
       
        ArrayList player1 = new ArrayList();
        ArrayList player2 = new ArrayList();

        foreach (GameObject stone in allStone)
        {
            if (stone.gameObject.rigidbody.position.x < 4.5f)
            {
                if (stone.gameObject.rigidbody.position.x > -7.5f)
                {
                    if (stone.gameObject.rigidbody.position.z < 0.65f)
                    {
                        if (stone.gameObject.rigidbody.position.y > 0.3f)
                        {
                            player1.Add(stone);
                        }
                    }
                }
            }
            if (stone.gameObject.rigidbody.position.x < 4.5)
            {
                if (stone.gameObject.rigidbody.position.x > -7.5)
                {
                    if (stone.gameObject.rigidbody.position.z > 0.65)
                    {
                        if (stone.gameObject.rigidbody.position.y > 0.33f)
                        {
                            player2.Add(stone);
                        }
                    }
                }
            }
        }

        // When one row is empty, the other row's stones all go to the store of the side whose row
        // emptied, "h1" being the player's.
        if (player1.Count == 0 && player2.Count == 0)
        {
            yield return new WaitForSeconds(2f);
            Score();
            gameOver = true;
        }
        else if (player1.Count == 0)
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
        // Runs in every case, so wait is cleared after 2 s even when the game is over.
        yield return new WaitForSeconds(2f);
        wait = false;
    }

    /// <summary>
    /// Moves every stone in the list into a store and adds one point per stone: "h1" sends it to x
    /// 5.6 for the player, "h2" to x -8.7 for the computer. Any other aim does nothing.
    /// </summary>
    void moveStones(ArrayList list, string aim)
    {
        if(aim.Equals("h1"))
        {
            foreach (GameObject stone in list)
            {
                stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), new Vector3(5.6f, 0.5f, RG(-0.5f, 2f)), 1);
                p1point++;
            }
        }
        else if (aim.Equals("h2"))
        {
            foreach (GameObject stone in list)
            {
                stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), new Vector3(-8.7f, 0.5f, RG(-0.5f, 2f)), 1);
                p2point++;
            }
        }
    }

    /// <summary>
    /// Capture by evening a pit. When the player ends in pits 7-12, or the computer ends in pits
    /// 0-5, a pit now holding an even count goes wholly to the sowing side's store. As in
    /// rule1Control, player1play has already flipped by the time this runs.
    /// </summary>
    IEnumerator rule2Control(int counter)
    {
        yield return new WaitForSeconds(2f);
        if (player1play == false)
        {
            if (counter <= 12 && counter >= 7)
            {
                ArrayList BizimKuyu = GetStoneList(StepList[counter]);


                if (BizimKuyu.Count % 2 == 0)
                {
                    moveStones(BizimKuyu, "h1");
                }
            }
        }
        else
        {
            if(counter<=5 && counter >= 0)
            {
                ArrayList BizimKuyu = GetStoneList(StepList[counter]);


                if (BizimKuyu.Count % 2 == 0)
                {
                    moveStones(BizimKuyu, "h2");
                }
            }
        }
    }

    /// <summary>
    /// The float overload of Range includes both ends.
    /// </summary>
    float RG(float min, float max)
    {
        return UnityEngine.Random.Range(min, max);
    }

    /// <summary>
    /// Picks a random computer pit 7-12. The int Range max is exclusive, so 13 is never chosen. It
    /// retries by recursion until it finds a non-empty pit, and chooses none when the row is
    /// empty.
    /// </summary>
    void AutoPlayer()
    {
        int random = UnityEngine.Random.Range(7, 13);
        ArrayList stoneList = GetStoneList(StepList[random]);

        if (stoneList.Count > 0)
        {
            stepNo = random;
        }
        else
        {
            // This scan only checks that some pit 7-12 still has stones; the recursive call draws
            // a new random pit instead of using i.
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
    /// Tints pit no halfway towards the given colour while it is being sown, then sets it back to
    /// white. The stepNo check runs as soon as the coroutine starts, before Update resets stepNo.
    /// The renk parameter hides the field of that name.
    /// </summary>
    IEnumerator KuyuRenk(int no, Color renk, int sayi)
    {
        
        if (stepNo != -1)
        {
            
            
                GameObject kuyu = (GameObject)(kuyular[no]);
                kuyu.renderer.material.color = Color.Lerp(Color.white, renk,0.5f);
            
            yield return new WaitForSeconds((sayi * 1.5f) + 0.5f);
            kuyu.renderer.material.color = Color.Lerp(renk, Color.white,1);
        }
    }
    /// <summary>
    /// Flashes a button white for one second of scaled time, then restores renk.
    /// </summary>
    IEnumerator BtnRenk(GUITexture g)
    {
        
            g.color = Color.white;
            yield return new WaitForSeconds(1f);
            g.color = renk;
     
    }
}
