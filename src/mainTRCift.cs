/*
 * Runs a two-player sowing game on a 14-pit board whose stones are physics objects. Each frame
 * Update reads a pit choice from a touch, or from AutoPlayer for player 2 when autoplay is set,
 * into stepNo. It then gathers the stones lying in that pit and starts the step coroutine, which
 * moves them one pit at a time. Pit contents are never stored: every rule re-reads the board by
 * stone position through GetStoneList. The wait flag blocks new moves until ruleNoStone clears it.
 * That routine also ends the game when one side is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class mainTRCift : MonoBehaviour {
	
	private bool autoplay;
	private bool player1play = true;
	private int p1point = 0;
	private int p2point = 0;
	private bool wait = false;
	/// <summary>
	/// -1 means no pit has been chosen; Update consumes any other value once and resets it.
	/// </summary>
	private int stepNo = -1;
	private ArrayList stoneList = new ArrayList();
	private ArrayList allStone = new ArrayList();
	private ArrayList kuyular = new ArrayList();
	/// <summary>
	/// Board points (x, z) indexed by pit number: 0-5 are player 1's pits, 6 is the store that
	/// scores for p1point, 7-12 are player 2's pits, 13 scores for p2point.
	/// </summary>
	private Point[] StepList = { new Point(-6.5, 0), new Point(-4.5, 0), new Point(-2.5, 0), new Point(-0.5, 0), new Point(1.5, 0), new Point(3.5, 0), new Point(5.5, .6),
		 new Point(3.5, 1.7), new Point(1.5, 1.7), new Point(-.5, 1.7), new Point(-2.5, 1.7), new Point(-4.5, 1.7), new Point(-6.5, 1.7), new Point(-8.5, 0.6) };
	
	/// <summary>
	/// Maps pit i to the pit across the board, 12 - i; for example, 2 maps to 10. It covers indices
	/// 0 to 12 only.
	/// </summary>
	private int[] KarsiKuyuNo = { 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 };
	public GUIText txtTurn;
	public GUIText p1;
	public GUIText p2;
	
	public GameObject mangala;
	public GUITexture menu;
    public GUITexture play;
    public GUITexture pause;
    public GUITexture again;
	public AudioClip stone;
    private Color[] myColors = new Color[] {Color.red, Color.blue, Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear};
    private bool gameOver;

    private Color renk;
	
	void Start ()
    {
		AdMobPlugin.HideBannerView();
		menu = GameObject.Find("geri").guiTexture;
        pause = GameObject.Find("pause").guiTexture;
        play = GameObject.Find("play").guiTexture;
        again = GameObject.Find("again").guiTexture;
		stone = new AudioClip();
		p1 = GameObject.Find ("p1").guiText;
		p2 = GameObject.Find ("p2").guiText;
		txtTurn = GameObject.Find ("txtTurn").guiText;
        renk = again.color;
		Time.timeScale = 1;
		
		// Collects Sphere1 to Sphere48, so the board has 48 stones in all.
		for(int i = 1; i < 49;i++)
        {
			allStone.Add(GameObject.Find("Sphere" + i).gameObject);
		}
		
		// k0 to k13 are added in index order, so kuyular[i] is the pit drawn at StepList[i].
		for(int i = 0; i < 14;i++)
        {
			kuyular.Add(GameObject.Find("k"+i).gameObject);
		}
	}
	
	void Update ()
    {
		
		ButtonControl();
		if (!gameOver) {
			p1.text = "1.Oyuncu : " + p1point;
			p2.text = "2.Oyuncu : " + p2point;
			if (!wait) {
				if (player1play) {
					txtTurn.text = "Oynayan 1.Oyuncu";
				}
				else {
					txtTurn.text = "Oynayan 2.Oyuncu";
				}
				if (player1play) {
					TouchControl ();
				}
				else {
					if (autoplay)
					{
						AutoPlayer();
					}
					else
					{
						TouchControl();
					}
				}
				// KuyuRenk is started before stepNo is reset, so its check sees the chosen pit. If
				// that pit is empty, wait is cleared and the same player simply chooses again.
				if (stepNo > -1) {
					txtTurn.text="Lutfen bekleyin...";
					wait = true;
					stoneList = GetStoneList(StepList[stepNo]);
					StartCoroutine(KuyuRenk(stepNo,new Color(0f,.7f,.9f,.1f),stoneList.Count));
					if (stoneList.Count > 0) {
						StartCoroutine (step ());
					}
					else {
						wait = false;
					}
					stepNo = -1;
				}
			}
		} else {
			// ruleNoStone starts only on the first game-over frame, because timeScale is set to
			// zero right after.
			if (Time.timeScale != 0)
				StartCoroutine(ruleNoStone());
			Score();
			Time.timeScale = 0;
		}
		
	}
	
	/// <summary>
	/// Tests only the first touch against the four buttons, and runs even while paused.
	/// </summary>
	void ButtonControl()
    {
		if(Input.touchCount > 0)
        {
			Touch myTouch = Input.touches[0];
			if(menu.HitTest(myTouch.position))
            {
                StartCoroutine(BtnRenk(menu));
				Application.LoadLevel(0);
			}
			else if(play.HitTest(myTouch.position))
            {
                StartCoroutine(BtnRenk(play));
				Time.timeScale = 1;
			}
			else if(pause.HitTest(myTouch.position))
            {
				txtTurn.text = "oyun durduruldu!";
                StartCoroutine(BtnRenk(pause));
				Time.timeScale = 0;
			}
			else if(again.HitTest(myTouch.position))
            {
                StartCoroutine(BtnRenk(again));
				txtTurn.text = "oyun yeniden başlıyor...";
				Application.LoadLevel("mainTRCift");
			}
		}
	}
	
	/// <summary>
	/// Returns the stones whose x and z lie strictly within 0.6 of the point, ignoring height. For
	/// the point (-2.5, 0), that means x between -3.1 and -1.9.
	/// </summary>
	ArrayList GetStoneList (Point point) {
		ArrayList stoneList = new ArrayList();
		foreach (GameObject myStone in allStone)
        {
			if (myStone.gameObject.rigidbody.position.x < point.getX() + 0.6f && myStone.gameObject.rigidbody.position.x > point.getX() - 0.6f
				&& myStone.gameObject.rigidbody.position.z < point.getZ()+ 0.6f && myStone.gameObject.rigidbody.position.z > point.getZ() - 0.6f) {
				stoneList.Add (myStone);
			}
		}		
		return stoneList;
	}
	/// <summary>
	/// The counter starts at the chosen pit, so the first stone lands in the next pit. For example,
	/// player 1 picks pit 4 holding 3 stones: they land in 5, then 6 (scoring a point), then 7.
	/// </summary>
	IEnumerator step () {
		
		if (stoneList.Count > 0) {
			int counter = stepNo;
			foreach (GameObject stone in stoneList) {
				counter++;
				if (counter > 13) {
					counter = 0;
				}
				
				// Each player skips the opponent's store.
				if (counter == 13 && player1play) {
					counter=0;
				}
				
				if (counter == 6 && !player1play) {
					counter = 7;
				}
				
				GameObject kuyu = (GameObject) kuyular[counter];
				
				float positionX = StepList[counter].getX();
				float positionZ = StepList[counter].getZ();
				// A Lerp with t = 1 yields the target, so the stone jumps to the pit at height 0.9
				// with a random z within 0.4 of the pit's centre.
				stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), 
					new Vector3(positionX, 0.9f, RG(positionZ-0.4f, positionZ+0.4f)), 1);
				stone.audio.Play();
				kuyu.renderer.material.color = Color.Lerp(Color.white, Color.red, 0.5f);
				if (counter == 6) {
					p1point++;
				}
				else if (counter == 13){
					p2point++;
				}
				// A 1.5 s pause per stone; KuyuRenk's highlight of count * 1.5 + 0.5 seconds is
				// timed to this.
				yield return new WaitForSeconds(1.5f);
				kuyu.renderer.material.color = Color.Lerp(Color.red, Color.white, 1f);
			}
			// After the loop, counter holds the pit of the last stone. Ending in a store keeps the
			// turn; otherwise the capture rules are queued and the turn flips.
			if (counter!=6 && counter!=13) {
				StartCoroutine(rule1Control(counter));
				StartCoroutine(rule2Control(counter));
				if (player1play) {
					player1play = false;
				}
				else {
					player1play = true;
				}
			}
		}
		// Runs after every move, and is the only place here that clears wait once a move has
		// started.
		StartCoroutine (ruleNoStone ());
	}
	
	IEnumerator rule1Control (int counter) {
		yield return new WaitForSeconds(2f);
		// The turn has already flipped by now, so !player1play means player 1 just moved. Their
		// last stone must have landed alone in their own pit 0-5 with stones opposite; both pits
		// then go to player 1.
		if (!player1play &&  counter<6 && counter>=0) {
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count>0) {
				moveStones(BizimKuyu,"h1");
				moveStones(KarsiKuyu,"h1");
			}
		}
		else if(player1play &&  counter<=12 && counter>=7) {
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count>0) {
				moveStones(BizimKuyu,"h2");
				moveStones(KarsiKuyu,"h2");
			}
		}
		
	}
	
	
	
	void TouchControl()
	{
		stepNo = -1;
		string kName = string.Empty;
		if (Input.touchCount > 0)
		{
			Vector3 screenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0.0f);
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(screenPos);
			if(Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				try
				{
					// A hit on an object without a rigidbody throws; kName then stays empty and no
					// pit is chosen.
					kName = hit.rigidbody.gameObject.name;
				}
				catch (NullReferenceException)
				{
					
				}
			}
			
			// Each player can choose only their own six pits; touches on stores or the opponent's
			// pits are ignored.
			if (player1play) {
				switch(kName) {
				case "k0":
					stepNo=0;
					break;
				case "k1":
					stepNo=1;
					break;
				case "k2":
					stepNo=2;
					break;
				case "k3":
					stepNo=3;
					break;
				case "k4":
					stepNo=4;
					break;
				case "k5":
					stepNo=5;
					break;
				}
			}
			else {
				switch(kName) {
				case "k7":
					stepNo=7;
					break;
				case "k8":
					stepNo=8;
					break;
				case "k9":
					stepNo=9;
					break;
				case "k10":
					stepNo=10;
					break;
				case "k11":
					stepNo=11;
					break;
				case "k12":
					stepNo=12;
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Counts each side's stones two seconds after a move. The x range leaves out both stores, and
	/// z below 0.65 is player 1's row. If one side is empty, the other side's stones go to the
	/// player whose side is empty, and the game ends.
	/// </summary>
	IEnumerator ruleNoStone() {
		yield return new WaitForSeconds(2f);
		
		ArrayList player1 = new ArrayList();
		ArrayList player2 = new ArrayList();
		foreach (GameObject myStone in allStone)
        {
			if (myStone.gameObject.rigidbody.position.x < 4.5f && myStone.gameObject.rigidbody.position.x > -7.5f
				&& myStone.gameObject.rigidbody.position.z < 0.65f && myStone.gameObject.rigidbody.position.y > 0.33f) {
				player1.Add(myStone);
			}
			if (myStone.gameObject.rigidbody.position.x < 4.5 && myStone.gameObject.rigidbody.position.x > -7.5
				&& myStone.gameObject.rigidbody.position.z > 0.65 && myStone.gameObject.rigidbody.position.y > 0.33f) {
				player2.Add(myStone);
			}
		}
		if (player1.Count == 0 && player2.Count == 0) {
			yield return new WaitForSeconds(2f);
			Score();
			gameOver = true;
		}
		else if(player1.Count == 0) {
			moveStones (player2, "h1");
			yield return new WaitForSeconds(2f);
			Score();
			gameOver = true;
		}
		else if (player2.Count == 0) {
			moveStones (player1, "h2");
			yield return new WaitForSeconds(2f);
			Score();
			gameOver = true;
		}
		yield return new WaitForSeconds(2f);
		wait = false;
	}
	
	/// <summary>
	/// Equal points produce the draw message.
	/// </summary>
	void Score(){
		if (p1point < p2point) {
			txtTurn.text = "Kazanan: 2.Oyuncu";
		}
		else if (p2point < p1point){
			txtTurn.text = "Kazanan: 1.Oyuncu";
		}
		else if (p1point == p2point) {
			txtTurn.text = "Oyun berabere";
		}
	}
	
	/// <summary>
	/// Sends every stone in the list to player 1's store ("h1", x 5.6) or player 2's ("h2", x
	/// -8.7), adding one point per stone. Any other aim, or an empty list, changes nothing.
	/// </summary>
	void moveStones (ArrayList list, string aim) {
		if (aim.Equals ("h1")) {
			foreach (GameObject stone in list) {
				stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), 
					new Vector3(5.6f, 0.5f, RG(-0.5f,2f)), 1);
				p1point++;
			}
		}
		else if (aim.Equals ("h2")){
			foreach (GameObject stone in list) {
				stone.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(stone.gameObject.rigidbody.position.x, stone.gameObject.rigidbody.position.y, stone.gameObject.rigidbody.position.z), 
					new Vector3(-8.7f, 0.5f, RG(-0.5f,2f)), 1);
				p2point++;
			}
		}
	}
	
	IEnumerator rule2Control(int counter) {
		yield return new WaitForSeconds(2f);
		// As in rule1Control, the turn has flipped. An even count in the opponent's pit where the
		// last stone landed goes to the player who moved.
		if (!player1play &&  counter<=12 && counter>=7) {
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			if (BizimKuyu.Count % 2 == 0) {
				moveStones(BizimKuyu,"h1");
			}
		}
		else if(player1play &&  counter<=5 && counter>=0) {
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			if (BizimKuyu.Count % 2 == 0) {
				moveStones(BizimKuyu,"h2");
			}
		}
	}
	
	float RG(float min, float max)
	{
		return UnityEngine.Random.Range(min, max);
	}
	
	/// <summary>
	/// Chooses a random pit from 7 to 12 and tries again until it finds one with stones; with no
	/// stone on player 2's side it chooses none.
	/// </summary>
	void AutoPlayer()
	{
		// The int overload excludes 13, so this picks a pit from 7 to 12.
		int random = UnityEngine.Random.Range(7, 13);
		ArrayList list = GetStoneList(StepList[random]);
		if (list.Count > 0) {
			stepNo = random;
		}
		else {
			for (int i = 7; i < 13; i++) {
				if (GetStoneList(StepList[i]).Count > 0) {
					AutoPlayer();
					break;
				}
			}
		}
	}

    /// <summary>
    /// Tints the chosen pit for the length of the sowing; 4 stones keep it tinted for 6.5 s. A Lerp
    /// with t = 1 restores plain white.
    /// </summary>
    IEnumerator KuyuRenk(int no, Color renk,int sayi)
    {
        if(stepNo!=(-1))
        {
            GameObject kuyu = (GameObject)kuyular[no];
            kuyu.renderer.material.color = Color.Lerp(Color.white, renk, 0.5f);
            yield return new WaitForSeconds(sayi * 1.5f + 0.5f);
            kuyu.renderer.material.color = Color.Lerp(renk, Color.white, 1f);
        }
    }
    /// <summary>
    /// Flashes the button white, then restores the colour saved in Start. While paused,
    /// WaitForSeconds does not advance, so the flash lasts until play resumes.
    /// </summary>
    IEnumerator BtnRenk(GUITexture g)
    {
        g.color = Color.white;
        yield return new WaitForSeconds(1f);
        g.color = renk;
    }
}
