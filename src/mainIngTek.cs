/*
 * Runs a two-sided mancala-style game between a touch player and the computer on a 14-pit board.
 * Pits 0 to 5 belong to the player and 6 is the player's store; pits 7 to 12 belong to the
 * computer and 13 is its store. Each frame, Update handles the buttons, then TouchControl or
 * AutoPlayer writes a pit index into stepNo. Update then gathers that pit's stones and starts the
 * step coroutine, which sows them one at a time. Stones are tracked only by world position, so
 * every pit or row count is recomputed from coordinates. The wait flag blocks new moves until
 * ruleNoStone clears it, after the delayed capture rules have moved stones to a store and raised
 * the scores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


public class mainIngTek : MonoBehaviour
{

    #region Me
    /// <summary>
    /// Original color of the again button, read in Start; BtnRenk restores every pressed button to
    /// this one color.
    /// </summary>
    Color renk;
    /// <summary>
    /// Scores of the player (store at pit 6) and the computer (store at pit 13), raised by one for
    /// each stone that lands in or is moved to that store.
    /// </summary>
    int p1point, p2point;
    /// <summary>
    /// Set by ruleNoStone when one or both rows run out of stones; from then on Update only shows
    /// the result and freezes time.
    /// </summary>
    bool gameOver = false;
    /// <summary>
    /// True while a move is being sown and its rules are pending, so Update takes no new move;
    /// cleared by ruleNoStone, or at once when an empty pit is picked.
    /// </summary>
    bool wait;
    /// <summary>
    /// True on the player's turn (pits 0 to 5). step flips it only when the last stone lands
    /// outside a store, so ending in a store grants another move.
    /// </summary>
    private bool player1play = true;
    #endregion
    #region Lies
    /*Oyuncu veya oyun seç*/
    private bool autoplay = true;
    #endregion

    #region Lies
    /// <summary>
    /// Board coordinates (x, z) of the 14 pits, indexed like kuyular: 0 to 5 lie along z = 0, 6 and
    /// 13 are the end stores, and 7 to 12 lie along z = 1.7 running back the other way, so rising
    /// indices walk once round the board.
    /// </summary>
    Point[] StepList = new Point[] {
                            new Point(-6.5,0), //k0 , 0
                            new Point(-4.5,0), //k1 , 1
                            new Point(-2.5,0), //k2 , 2
                            new Point(-0.5,0), //k3 , 3
                            new Point(1.5,0), //k4 , 4
                            new Point(3.5,0), //k5 , 5   
                            new Point(5.5,0.6), //k6 , 6  
                            new Point(3.5,1.7), //k7    , 7  
                            new Point(1.5,1.7), //k8,   , 8  
                            new Point(-0.5,1.7),//k9,   , 9
                            new Point(-2.5,1.7),//k10,  , 10
                            new Point(-4.5,1.7),//k11,  , 11
                            new Point(-6.5,1.7),//k12,  , 12
                            new Point(-8.5,0.6)};//k13,  , 13

    /// <summary>
    /// Opposite pit for each index 0 to 12, which is 12 minus the index; for example pit 2 faces
    /// pit 10. rule1Control reads it only for indices 0 to 5 and 7 to 12.
    /// </summary>
    int[] KarsiKuyuNo = new int[] {
                            12,// unity 0
                            11,// unity 1
                            10,// unity 2
                            9, // unity 3
                            8, // unity 4
                            7, // unity 5 
                            6, // unity 6
                            5, //7 unity
                            4, //8 unity
                            3, //9 unity
                            2, //10 unity
                            1, //11 unity
                            0};//12 unity

    Color[] myColors = new Color[] { 
        Color.red,                  //0
        Color.blue,                 //1
        Color.green,                //2
        Color.white,                //3
        Color.cyan,                 //4
        Color.magenta,              //5
        Color.yellow,               //6
        Color.black,                //7
        Color.grey,                 //8
        Color.clear };              //9

    /// <summary>
    /// Pit chosen for the next move, or -1 for none; TouchControl or AutoPlayer set it, and Update
    /// reads it and resets it to -1 in the same frame.
    /// </summary>
    int stepNo = -1;

    /// <summary>
    /// Stones taken from the chosen pit for the move now being sown; step iterates over this list.
    /// </summary>
    ArrayList stoneList = new ArrayList();
    /// <summary>
    /// The 48 stones found in Start; every position-based count scans this list.
    /// </summary>
    ArrayList allStone = new ArrayList();
    /// <summary>
    /// Pit objects k0 to k13 in index order, so kuyular[i] is the pit at StepList[i]; used only to
    /// recolor pits.
    /// </summary>
    ArrayList kuyular = new ArrayList();

    public GUIText txtTurn, p1, p2;
    public GameObject mangala;
    public GUITexture menu, play, pause, again;
    public AudioClip stone;
    #endregion

    #region Start
    /// <summary>
    /// Binds the buttons, labels, stones and pits by scene name; a missing name makes
    /// GameObject.Find return null, and the member access right after it throws.
    /// </summary>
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

        // Kept before any button is flashed, so BtnRenk has a color to return to.
        renk =  again.color;

        // Time.timeScale is global and survives a scene reload, and this script sets it to 0 on
        // pause and at game over, so a restart must set it back to 1 or every WaitForSeconds would
        // stall.
        Time.timeScale = 1;
        #region stones
        // Runs from 1 to 48 because the Sphere names start at 1.
        for (int i = 1; i < 49; i++)
        {
            allStone.Add(GameObject.Find("Sphere" + i.ToString()).gameObject);
        }
        #endregion
        #region kuyuNesneleri
        // Pits are added in order 0 to 13 so that the list index equals the pit number.
        for (int i = 0; i < 14; i++)
        {
            kuyular.Add(GameObject.Find("k" + i.ToString()).gameObject);
        }
        #endregion
    }
    #endregion

    #region Update
    /// <summary>
    /// Each frame this handles buttons, then, while the game runs, refreshes scores, lets the side
    /// to move choose a pit and launches the sowing of that pit.
    /// </summary>
    void Update()
    {
        /*
         * Her frame başında buttonlar kontrol edilir.
         */
        ButtonControl();

        if (gameOver == false)
        {
            p1.text = "Player : " + p1point.ToString();
            p2.text = "Computer : " + p2point.ToString();


            /*
             * Eğer taşlar hareket etmiyor ise Oyun başlayabilir.
             */
            if (wait == false)
            {


                if (player1play == true)
                    txtTurn.text = "Player is playing";
                else
                    txtTurn.text = "Computer is playing";

                    // kullanıcı birinci ise
                    if (player1play == true)
                    {
                        // With no touch, stepNo stays -1 and nothing is played this frame.
                        TouchControl();
                    }
                    // kompa birinci ise
                    else
                    {
                        //otoplay true ise
                        if (autoplay == true)
                        {
                            // AutoPlayer sets stepNo in the same frame, so the computer moves as
                            // soon as wait clears.
                            AutoPlayer();
                        }
                        else
                            TouchControl();
                    }
                    

                /*
                 * Animasyonlar başlar ve sonunda tabii ki taşlar yerlerini atar.
                 */
                if (stepNo > -1)
                {
                    txtTurn.text = "Please wait...";

                    /*
                     * taşların hareketi bitene kadar baçka bir hamle yapılamaz.
                     */
                    wait = true;

                    //kuyunun içindeki taşlar alınır ve her bir taşın yeni koordinatı hesaplanır.
                    stoneList = GetStoneList(StepList[stepNo]);

                    /*
                     * Rengi oynanan kuyuya göre ayarlanan coroutine
                     */
                    StartCoroutine(KuyuRenk(stepNo, new Color(0, 0.7f, 0.9f, 0.1f), stoneList.Count)); 

                    // An empty pit costs no turn: wait is released, player1play is untouched, and
                    // the same side picks again. Resetting stepNo just below does not disturb the
                    // coroutines started above, because KuyuRenk's check and step's starting
                    // counter read stepNo before their first yield, inside StartCoroutine.
                    if (stoneList.Count > 0)
                        StartCoroutine(step());
                    else
                        wait = false;
                    
                    /*
                     * Bir sonraki hamle için stepNo sıfırlanır.
                     */
                    stepNo = -1;
                }
            }
        }
        else
        {

            // This branch runs every frame once gameOver is set. With timeScale at 0, the scaled
            // WaitForSeconds inside ruleNoStone do not advance, so it is started only while time runs.
            if (Time.timeScale != 0)
                StartCoroutine(ruleNoStone());
            // Score runs every frame here, so the winner label overwrites any text ButtonControl
            // set earlier in the frame.
            Score();
            // Freezing time also holds every pending WaitForSeconds, such as a button flash in
            // BtnRenk.
            Time.timeScale=0;

        }
    }
    #endregion


    #region buttonlar

    /// <summary>
    /// Only the first touch is checked, and on every frame it lasts, so holding a button repeats
    /// its action. The buttons are tested in this order, and at most one acts per frame.
    /// </summary>
    void ButtonControl()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if (menu.HitTest(touch.position))
            {
                StartCoroutine(BtnRenk(menu));
                Application.LoadLevel("menuIng");
            }
            else if (play.HitTest(touch.position))
            {
                StartCoroutine(BtnRenk(play));
                Time.timeScale = 1;
            }
            else if (pause.HitTest(touch.position))
            {
                txtTurn.text = "Game is Paused!";
                StartCoroutine(BtnRenk(pause));
                // Pausing through timeScale stops scaled waits in all coroutines, so a move in
                // progress freezes mid-sowing until play is pressed.
                Time.timeScale = 0;
            }
            else if (again.HitTest(touch.position))
            {
                StartCoroutine(BtnRenk(again));
                txtTurn.text = "Game is starting again...";
                // Reloads this same scene, so every field starts again from its initializer, and
                // Start resets timeScale.
                Application.LoadLevel("mainIngTek");
            }
        }
    }

    #endregion
    #region GetStoneList
    /// <summary>
    /// Collects the stones whose rigidbody lies within 0.4 of the point in both x and z, ignoring
    /// height. For pit 3 at (-0.5, 0) that means x between -0.9 and -0.1 and z between -0.4 and
    /// 0.4. The bounds are strict, so a stone exactly on an edge is not counted.
    /// </summary>
    ArrayList GetStoneList(Point point)
    {
        ArrayList templist = new ArrayList();

        foreach (GameObject s in allStone)
        {

            if (s.gameObject.rigidbody.position.x < point.getX() + 0.4f)
            {
                if (s.gameObject.rigidbody.position.x > point.getX() - 0.4f)
                {
                    if (s.gameObject.rigidbody.position.z < point.getZ() + 0.4f)
                    {
                        if (s.gameObject.rigidbody.position.z > point.getZ() - 0.4f)
                        {
                            templist.Add(s);
                        }   
                    }
                }
            }
        }
        return templist;
    }
    #endregion
    #region step
    #region oynama

    /// <summary>
    /// Sows the stones of stoneList one per pit in rising index order, starting after stepNo. It
    /// skips the opponent's store, and each stone dropped into a store scores one point. Every drop
    /// is followed by a 1.5 s wait, which KuyuRenk's highlight time is built from.
    /// </summary>
    IEnumerator step()
    {
        if (stoneList.Count > 0)
        {
            // stepNo is read here, before the first yield, so Update may reset it straight after
            // StartCoroutine.
            int counter = stepNo;
            foreach (GameObject s in stoneList)
            {
                counter++;

                // Wraps from the computer's store back to pit 0.
                if (counter > 13)
                {
                    counter = 0;
                }
                #region Mangala Kontrol
                // Player 1 skips pit 13 and goes on to pit 0; the computer skips pit 6 and goes on
                // to 7. Example: player 1 sowing 9 stones from pit 5 fills 6, 7, 8, 9, 10, 11, 12,
                // then 0 and 1.
                if (counter == 13 && player1play == true)
                {
                    counter = 0;
                }
                if (counter == 6 && player1play == false)
                {
                    counter = 7;
                }
                #endregion
                #region action
                GameObject nesne = (GameObject)kuyular[counter];

                float positionX = StepList[counter].getX();
                float positionZ = StepList[counter].getZ();

                // Lerp with t = 1.0 returns the target itself, so the stone jumps to the pit at
                // height 0.9 with a random z inside the ±0.4 band that GetStoneList checks.
                s.gameObject.rigidbody.position = Vector3.Lerp(
    new Vector3(s.gameObject.rigidbody.position.x, s.gameObject.rigidbody.position.y, s.gameObject.rigidbody.position.z),
    new Vector3(positionX, 0.9f, RG(positionZ - 0.4f, positionZ + 0.4f)), 1.0f);
                s.audio.Play();


                

                // Marks the receiving pit during the 1.5 s wait; Lerp with 1f below gives plain
                // white to undo it.
                nesne.renderer.material.color = Color.Lerp(Color.white, Color.red, .5f);
                #region mangala ici
                // Because of the skip above, only the mover's own store can be reached, so this
                // point goes to the side that is sowing.
                if (counter == 6)
                {
                    p1point++;
                }
                else if (counter == 13)
                {
                    p2point++;
                }
                #endregion
                yield return new WaitForSeconds(1.5f);
                nesne.renderer.material.color = Color.Lerp(Color.red, Color.white, 1f);
                #endregion
            }
            /*
             * eğer sonuncu kuyu mangala değilse ;
             * kurallar işletilir.
             */
            if (counter != 6 & counter != 13)
            {
                // Reached only when the last stone ends in a pit; ending in a store leaves
                // player1play unchanged and gives the same side another move. Both rule coroutines
                // wait 2 s, so by the time they read player1play, it has already been flipped
                // below and names the side that did not just move.
                StartCoroutine(rule1Control(counter));
                StartCoroutine(rule2Control(counter));
                #region oyun kuyruğu athplete
                // The turn passes here, before the rule coroutines resume.
                if (player1play == true)
                {
                    player1play = false;
                }
                else
                {
                    player1play = true;
                }
                #endregion
            }
            /*
             * bu noktada taşların tamamı hareketini bitirir.
             * ve en sonda her iki taraftan bir tanesi yiyince ;
             * kurallar devreye girer.
             */
            StartCoroutine(ruleNoStone());
        }
    }
    #endregion
    #region rule1

    /// <summary>
    /// Capture on an emptied own pit: after 2 s, if the mover's last stone left one of its own pits
    /// with exactly one stone and the opposite pit is not empty, both go to the mover's store.
    /// player1play false here means player 1 just moved. Example: player 1 ends in empty pit 2
    /// while pit 10 holds 3, so 4 stones go to h1 and p1point rises by 4.
    /// </summary>
    IEnumerator rule1Control(int counter)
    {
        yield return new WaitForSeconds(2f);
        if (player1play == false && counter < 6 && counter >= 0)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);

            if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0)
            {
                moveStones(BizimKuyu, "h1");
                moveStones(KarsiKuyu, "h1");

            }
        }
        else if (player1play == true && counter <= 12 && counter >= 7)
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
    #endregion
    #region rule2

    /// <summary>
    /// Capture on the opponent's side: after 2 s, if the mover's last stone landed in an opponent
    /// pit that now holds an even count, all of them go to the mover's store at one point each.
    /// Example: the computer ends in pit 4, making 4 stones, so 4 go to h2 and p2point rises by 4.
    /// </summary>
    IEnumerator rule2Control(int counter)
    {
        yield return new WaitForSeconds(2f);

        if (player1play == false && counter <= 12 && counter >= 7)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            if (BizimKuyu.Count % 2 == 0)
                moveStones(BizimKuyu, "h1");
        }
        else if (player1play == true && counter <= 5 && counter >= 0)
        {
            ArrayList BizimKuyu = GetStoneList(StepList[counter]);
            if (BizimKuyu.Count % 2 == 0)
                moveStones(BizimKuyu, "h2");
        }
    }
    #endregion
    #endregion

    #region Control moves
    /// <summary>
    /// Turns the first touch into a pit choice by casting a ray from the main camera and matching
    /// the hit object's name. Only the six pits of the side to move are accepted. Stores, the other
    /// row, stones named Sphere and empty taps leave stepNo at -1.
    /// </summary>
    void TouchControl()
    {
        //her frame için stepNo sıfırlanır.
        stepNo = -1;

        string hitName = string.Empty;
        if (Input.touchCount > 0)
        {
            Vector3 touch = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0);
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(touch);

            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                try
                {
                    // A collider without a rigidbody gives a null hit.rigidbody; the exception is
                    // caught and hitName stays empty, which selects nothing.
                    hitName = hit.rigidbody.gameObject.name;
                }
                catch (System.NullReferenceException)
                {
                    //nothing
                }
            }

            /*
             * Hangi oyuncu oynuyorsa stone seçimine göre STepNo hesaplanır.
             */
            if (player1play == true)
            {
                switch (hitName)
                {
                    case "k0":
                        {
                            stepNo = 0;
                            break;
                        }
                    case "k1":
                        {
                            stepNo = 1;
                            break;
                        }
                    case "k2":
                        {
                            stepNo = 2;
                            break;
                        }
                    case "k3":
                        {
                            stepNo = 3;
                            break;
                        }
                    case "k4":
                        {
                            stepNo = 4;
                            break;
                        }
                    case "k5":
                        {
                            stepNo = 5;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                // Reached only when autoplay is off, letting touch play the second side's pits.
                switch (hitName)
                {
                    case "k7":
                        {
                            stepNo = 7;
                            break;
                        }
                    case "k8":
                        {
                            stepNo = 8;
                            break;
                        }
                    case "k9":
                        {
                            stepNo = 9;
                            break;
                        }
                    case "k10":
                        {
                            stepNo = 10;
                            break;
                        }
                    case "k11":
                        {
                            stepNo = 11;
                            break;
                        }
                    case "k12":
                        {
                            stepNo = 12;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

            }

        }
    }
        #endregion

        #region Rule 3 && Count Stone
    /// <summary>
    /// After 2 s, counts the stones still in play on each row. If a row is empty, it ends the game
    /// and gives the other row's stones to the side that ran out. The x range from -7.5 to 4.5
    /// leaves out the stones in both stores. z below 0.65 is player 1's row and above it the
    /// computer's, and only stones higher than y 0.33 are counted.
    /// </summary>
    IEnumerator ruleNoStone()
    {
        //gereksiz yere olmadık oyun sonu
        yield return new WaitForSeconds(2f);

        //eğer bi taraf eksikse başla diğer belkide tavla yaparsın :D
        ArrayList player1 = new ArrayList();
        ArrayList player2 = new ArrayList();
        foreach (GameObject s in allStone)
        {
            #region player1
            if (s.gameObject.rigidbody.position.x < 4.5f)
            {
                if (s.gameObject.rigidbody.position.x > -7.5f)
                {
                    if (s.gameObject.rigidbody.position.z < 0.65f)
                    {
                        if (s.gameObject.rigidbody.position.y > 0.33f)
                        {
                            player1.Add(s);
                        }
                    }
                }
            }
            #endregion
            #region player2
            if (s.gameObject.rigidbody.position.x < 4.5)
            {
                if (s.gameObject.rigidbody.position.x > -7.5)
                {
                    if (s.gameObject.rigidbody.position.z > 0.65)
                    {
                        if (s.gameObject.rigidbody.position.y > 0.33f)
                        {
                            player2.Add(s);
                        }
                    }
                }
            }
            #endregion
        }

        // Both rows empty: there is nothing to move, only the result to show.
        if (player1.Count == 0 && player2.Count == 0)
        {
            yield return new WaitForSeconds(2f);
            Score();
            gameOver = true;
        }
        else if (player1.Count == 0)
        {
            // Player 1's row is empty, so the stones left in the computer's row go to player 1's
            // store.
            moveStones(player2, "h1");
            yield return new WaitForSeconds(2f);
            Score();
            gameOver = true;
        }
        else if (player2.Count == 0)
        {
            // The computer's row is empty, so player 1's remaining stones go to the computer's
            // store.
            moveStones(player1, "h2");
            yield return new WaitForSeconds(2f);
            Score();
            gameOver = true;
        }

        // This always releases wait in the end, so the next move can be taken about 4 s after
        // sowing finishes if the game goes on.
        yield return new WaitForSeconds(2f);
        wait = false;
    }
    #endregion
    #region Score
    /// <summary>
    /// Writes the winner label from the two scores; the last branch is the tie, so one of the three
    /// texts is set on every call.
    /// </summary>
    void Score()
    {
        /*skorlar kontrol ediliyor*/
        if (p1point < p2point)
        {
            txtTurn.text = "Winner: Computer";

        }
        else if (p2point < p1point)
        {
            txtTurn.text = "Winner: Player";

        }
        else if (p1point == p2point)
        {
            txtTurn.text = "the game ended in a draw";


        }
    }
    #endregion
    #region mangala
    /// <summary>
    /// Moves each stone straight into a store and adds one point per stone for that store's owner.
    /// "h1" sends stones beside pit 6 at x 5.6 for p1point, and "h2" beside pit 13 at x -8.7 for
    /// p2point. The random z from -0.5 to 2 spreads them along the store. Any other aim string, or
    /// an empty list, changes nothing.
    /// </summary>
    void moveStones(ArrayList list, string aim)
    {

        if (aim.Equals("h1"))
        {
            foreach (GameObject s in list)
            {
                s.gameObject.rigidbody.position = Vector3.Lerp(
                    new Vector3(s.gameObject.rigidbody.position.x, s.gameObject.rigidbody.position.y, s.gameObject.rigidbody.position.z),
                    new Vector3(5.6f, 0.5f, RG(-0.5f, 2f)), 1.0f);
                p1point++;
            }
        }
        else if (aim.Equals("h2"))
        {
            foreach (GameObject s in list)
            {
                s.gameObject.rigidbody.position = Vector3.Lerp(
                    new Vector3(s.gameObject.rigidbody.position.x, s.gameObject.rigidbody.position.y, s.gameObject.rigidbody.position.z),
                    new Vector3(-8.7f, 0.5f, RG(-0.5f, 2f)), 1.0f);
                p2point++;
            }
        }
    }
    #endregion
    #region random double
    /// <summary>
    /// Random float between min and max, used to scatter stones so they do not stack on one spot.
    /// </summary>
    float RG(float min, float max)
    {
        return UnityEngine.Random.Range(min, max);
    }
    #endregion
    #region AutoPlayer

    /// <summary>
    /// Draws a random pit for the computer; with int bounds Random.Range excludes 13, so the pit is
    /// 7 to 12. If the drawn pit is empty, it calls itself to draw again, so the number of redraws
    /// is random.
    /// </summary>
    void AutoPlayer()
    {
        int random = UnityEngine.Random.Range(7, 13); // Random sayı seçer
        ArrayList templist = GetStoneList(StepList[random]);
        if (templist.Count > 0)
            stepNo = random;
        else
            // Retries only while a pit from 7 to 12 holds stones; with none, no pit is picked.
            for (int i = 7; i < 13; i++)
                if (GetStoneList(StepList[i]).Count > 0)
                {
                    AutoPlayer();
                    break;
                }
    }
    #endregion
    #region rengi degistirme

    /*kuyu degistirme*/
    IEnumerator KuyuRenk(int no, Color renk, int sayi)
    {
        // Half-tints the pit a move starts from for sayi × 1.5 + 0.5 s, which outlasts step's 1.5
        // s per stone by half a second; for 4 stones that is 6.5 s. This check runs inside
        // StartCoroutine, before Update resets stepNo. The renk parameter hides the field of the
        // same name.
        if (stepNo != -1)
        {
            GameObject nesne = (GameObject)kuyular[no];

            nesne.renderer.material.color = Color.Lerp(Color.white, renk, .5f);
            yield return new WaitForSeconds(sayi * 1.5f + 0.5f);
            nesne.renderer.material.color = Color.Lerp(renk, Color.white, 1f);
        }
    }


    #endregion

    #region btnRenk
    /// <summary>
    /// Flashes a pressed button white for 1 s, then gives it the again button's color stored in
    /// Start. The wait is in scaled time, so after pause the button stays white until time runs
    /// again.
    /// </summary>
    IEnumerator BtnRenk(GUITexture g)
    {
        g.color =  Color.white;
        yield return new WaitForSeconds(1f);
        g.color = renk;
    }
    #endregion
}
