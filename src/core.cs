/*
 * Runs a two-sided sowing game on 14 board spots holding physics stones. Update turns the first
 * touch, or AutoPlayer's random pick for the second side, into stepNo. GetStoneList gathers the
 * stones lying on that pit, and the step coroutine drops them one by one into the following pits,
 * scoring stones that land on spot 6 or 13. When the last stone misses both, the turn passes, and
 * rule1Control, rule2Control and ruleNoStone check captures and the end of the game after fixed
 * delays. The wait flag keeps Update from starting a new move until ruleNoStone, or an empty pick,
 * clears it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds one board spot's x and z; the constructor narrows doubles to float, which lets StepList
/// use plain literals.
/// </summary>
public class Point
{
	private float X;
	private float Z;

	public Point(double x, double z)
	{
		X = (float)x;
		Z = (float)z;
	}

	public float getX ()
	{ 
		return X; 
	}
	public void setX (float x)
	{
		X = x;
	}
	public float getZ ()
	{
		return Z;
	}
	public void setZ (float z)
	{
		Z = z;
	}
}

public class core : MonoBehaviour
{
	/// <summary>
	/// Nothing in this class changes it, so the second side's moves always come from AutoPlayer.
	/// </summary>
	private bool autoplay=true;
	private bool player1play=true;
	private int p1point=0;
	private int p2point=0;
	/// <summary>
	/// Index into StepList of the pit picked this frame; -1 means no move.
	/// </summary>
	private int stepNo=-1;
	/// <summary>
	/// step walks this list across many frames, which works only because wait stops Update from
	/// replacing it until the move ends.
	/// </summary>
	private ArrayList stoneList = new ArrayList();
	private ArrayList allStone = new ArrayList();
	private ArrayList kuyular = new ArrayList();
	private bool wait=false;
	public GUIText txtTurn;
	public GUIText p1;
	public GUIText p2;

	public GameObject mangala;
	public GUITexture menu;
	public GUITexture play;
	public GUITexture pause;
	public GUITexture again;
	private bool gameOver=false;
	public AudioClip stone;

	/// <summary>
	/// Spots by index: 0–5 one row at z 0, 6 the store for p1point, 7–12 the other row at z 1.7
	/// running back, and 13 the store for p2point. kuyular uses the same indices.
	/// </summary>
	Point[] StepList={new Point(-6.50, 0.00), new Point(-4.50, 0.00), new Point(-2.50, 0.00), new Point(-0.50, 0.00), new Point(1.50, 0.00), new Point(3.50, 0.00), new Point(5.50, 0.60), 
			new Point(3.50, 1.70), new Point(1.50, 1.70), new Point(-0.50, 1.70), new Point(-2.50, 1.70), new Point(-4.50, 1.70), new Point(-6.50, 1.70), new Point(-8.50, 0.60)};


	/// <summary>
	/// Maps pit c to its facing pit 12 - c, e.g. 2 to 10; with 13 entries only 0–12 are valid.
	/// </summary>
	private int[] KarsiKuyuNo={12,11,10,9,8,7,6,5,4,3,2,1,0};
	private Color[] myColors = {Color.red,Color.blue,Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear};
	private Color renk;

	// Use this for initialization
	void Start ()
	{
		menu=GameObject.Find ("geri").guiTexture;
		pause=GameObject.Find ("pause").guiTexture;
		play=GameObject.Find ("play").guiTexture;
		again=GameObject.Find ("again").guiTexture;
		stone = new AudioClip();


		p1=GameObject.Find ("p1").guiText;
		p2=GameObject.Find ("p2").guiText;
		
		txtTurn=GameObject.Find ("txtTurn").guiText;

		renk=again.color;
		// timeScale is global and survives a scene load, so this clears a 0 left by pause or game
		// over.
		Time.timeScale = 1;

		// The 48 stones are Sphere1..Sphere48, and kuyular index i is pit ki, matching StepList.
		for (int i = 1; i < 49; i++) {
			allStone.Add (GameObject.Find ("Sphere"+i).gameObject);
		}
		for (int i = 0; i < 14; i++) {
			kuyular.Add (GameObject.Find ("k"+i).gameObject);	
		}
	}

	// Update is called once per frame
	void Update ()
	{
		ButtonControl ();

		if (!gameOver) {
			p1.text = "Human : " + p1point;
			p2.text = "Phone : " + p2point;
			if (!wait) {
				if (player1play) {
					txtTurn.text="Human is playing";
				} else {
					txtTurn.text="Phone is playing";
				}
				if (player1play) {
					TouchControl ();
				} else {
					if (autoplay) {
						AutoPlayer ();
					} else {
						TouchControl ();
					}
				}
			

				// Order matters: KuyuRenk and step read stepNo before their first yield, so
				// resetting it below does not disturb them.
				if (stepNo > -1) {
					txtTurn.text="Please wait...";
					wait = true;
					stoneList = GetStoneList (StepList [stepNo]);

					// Highlight lasts stones × 1.5 s + 0.5 s to cover the sowing, e.g. 4 stones
					// give 6.5 s.
					StartCoroutine (KuyuRenk (stepNo, new Color (0, 0.7f, 0.9f, 0.1f), stoneList.Count));
			
					if (stoneList.Count > 0) {
						StartCoroutine (step ());
					} else {
						wait = false;
					}
					stepNo = -1;
				}
			}
		} else {
			Time.timeScale=0;
		}


	}

	/// <summary>
	/// Only the first touch is tested, against the buttons in order. Pause and play set timeScale,
	/// which also halts or resumes the WaitForSeconds delays of a move in progress.
	/// </summary>
	private void ButtonControl(){
		if (Input.touchCount>0){
			Touch touch = Input.touches[0];
			
			if(menu.HitTest(touch.position))
			{
				StartCoroutine(BtnRenk(menu));
				
				Application.LoadLevel(0);
				
			}
			else if(play.HitTest(touch.position))
			{
				StartCoroutine(BtnRenk(play));
				Time.timeScale=1;
				
			}
			else if(pause.HitTest(touch.position))
			{
				txtTurn.text="Game is Paused!";
				StartCoroutine(BtnRenk(pause));
				Time.timeScale=0;
				
			}
			else if(again.HitTest(touch.position))
			{
				StartCoroutine(BtnRenk(again));
				txtTurn.text="Game is starting again...";
				Application.LoadLevel(2);
				
			}
		}
	}

	/// <summary>
	/// Takes every stone strictly within 0.4 of the spot on both x and z, at any height.
	/// </summary>
	private ArrayList GetStoneList (Point point)
	{
		ArrayList point_stoneList = new ArrayList ();
		foreach (GameObject tas in allStone) {
			if (tas.gameObject.rigidbody.position.x < point.getX () + 0.4f) {
				if (tas.gameObject.rigidbody.position.x > point.getX () - 0.4f) {	
					if (tas.gameObject.rigidbody.position.z < point.getZ () + 0.4f) {
						if (tas.gameObject.rigidbody.position.z > point.getZ () - 0.4f) {		
							point_stoneList.Add (tas);
						}
					}
				}
			}	
		}
		return point_stoneList;
	}

	/// <summary>
	/// Each stone goes to the next index, wrapping 13 to 0; player 1 skips 13 and player 2 skips 6.
	/// E.g. player 1 picks 4 with 3 stones: they land on 5, 6 (p1point +1) and 7, so the turn
	/// passes. Ending on 6 or 13 keeps the turn.
	/// </summary>
	private IEnumerator step ()
	{
		if (stoneList.Count > 0) {
			int counter = stepNo;

			foreach (GameObject item in stoneList) {
				counter++;
				if (counter > 13) {
					counter = 0;
				}
				if (counter == 13 && player1play) {
					counter = 0;
				}
				if (counter == 6 && !player1play) {
					counter = 7;
				}
				GameObject kuyu = (GameObject)kuyular [counter];
				float positionX = StepList [counter].getX ();
				float positionZ = StepList [counter].getZ ();
				// Lerp with t = 1 returns the target, so the stone jumps straight to the pit at
				// height 0.9 with a random z near its centre.
				item.gameObject.rigidbody.position = Vector3.Lerp (new Vector3 (item.gameObject.rigidbody.position.x, item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3 (positionX, 0.9f, RG (positionZ - 0.4f, positionZ + 0.4f)), 1.0f);
				item.audio.Play();
				kuyu.renderer.material.color = Color.Lerp (Color.white, Color.red, 0.5f);
				if (counter == 6) {
					p1point++;

				} else if (counter == 13) {
					p2point++;
				}
				yield return new WaitForSeconds(1.5f);
				kuyu.renderer.material.color = Color.Lerp (Color.red, Color.white, 1);
			}
			// The rule checks wait 2 s before reading player1play, so they see the flipped value:
			// !player1play there means player 1 just moved.
			if (counter != 6 && counter != 13) {
				StartCoroutine (rule1Control (counter));
				StartCoroutine (rule2Control (counter));
				if (player1play) {
					player1play = false;
				} else {
					player1play = true;
				}
			}
			StartCoroutine (ruleNoStone ());
		}
	}

	/// <summary>
	/// If the mover's last stone ends alone in their own row and the facing pit is not empty, both
	/// pits go to the mover's store. E.g. player 1 ends on 2 with 3 stones in 10: 4 stones, p1point
	/// +4.
	/// </summary>
	private IEnumerator rule1Control (int counter)
	{
		yield return new WaitForSeconds(2f);
		if (!player1play && counter < 6 && counter >= 0) {
			ArrayList BizimKuyu = GetStoneList (StepList [counter]);
			ArrayList KarsiKuyu = GetStoneList (StepList [KarsiKuyuNo [counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0) {
				moveStones (BizimKuyu, "h1");
				moveStones (KarsiKuyu, "h1");
			}
		}
		else if (player1play && counter <= 12 && counter >= 7) {
			ArrayList BizimKuyu = GetStoneList (StepList [counter] ); 
			ArrayList KarsiKuyu = GetStoneList (StepList [KarsiKuyuNo [counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0) {
				moveStones (BizimKuyu, "h2");
				moveStones (KarsiKuyu, "h2");
			}
		}
	}

	/// <summary>
	/// Only k0–k5 count for player 1 and k7–k12 for the other side; stores and other hits leave
	/// stepNo at -1.
	/// </summary>
	private void TouchControl ()
	{
		stepNo=-1;
		String hitName=String.Empty;
		if (Input.touchCount>0) {
			Vector3 screenPos = new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, 0);
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (screenPos);
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
				try {
					// A collider without a Rigidbody throws here; the catch leaves hitName empty,
					// so the touch picks nothing.
					hitName = hit.rigidbody.gameObject.name;
				} catch (NullReferenceException) {
				}
			}
		
					
			if (player1play) {
			
				switch (hitName) {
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

			} else {
				switch (hitName) {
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
	/// Counts stones above y 0.33 between x -7.5 and 4.5, which excludes the stores, split at z
	/// 0.65 into the two rows. If a row is empty, the other row's stones go to the emptied side's
	/// store and gameOver is set; wait clears after a further 2 s.
	/// </summary>
	private IEnumerator ruleNoStone ()
	{
		yield return new WaitForSeconds(2f);
		ArrayList player1 = new ArrayList ();
		ArrayList player2 = new ArrayList ();
		foreach (GameObject tas in allStone) {
			if (tas.gameObject.rigidbody.position.x < 4.5f) {
				if (tas.gameObject.rigidbody.position.x > -7.5f) {
					if (tas.gameObject.rigidbody.position.z < 0.65f) {
						if (tas.gameObject.rigidbody.position.y > 0.33f) {
							player1.Add (tas);
						}
					}
				}
			}
			if (tas.gameObject.rigidbody.position.x < 4.5) {
				if (tas.gameObject.rigidbody.position.x > -7.5) {
					if (tas.gameObject.rigidbody.position.z > 0.65) 
					{
						if (tas.gameObject.rigidbody.position.y > 0.33) {	
							player2.Add (tas);
						}
					}
				}
			}
		}
		if (player1.Count == 0 && player2.Count == 0) {
			yield return new WaitForSeconds(2f);
			gameOver = true;
		} else if (player1.Count == 0) {
			moveStones (player2, "h1");
			yield return new WaitForSeconds(2f);
			gameOver = true;
		} else if (player2.Count == 0) {
			moveStones (player1, "h2");
			yield return new WaitForSeconds(2f);
			gameOver = true;
		}
		yield return new WaitForSeconds(2f);
		wait = false;
	}

	/// <summary>
	/// Moves each stone to a store and adds one point per stone: h1 at x 5.6 for p1point, h2 at x
	/// -8.7 for p2point. Any other aim does nothing.
	/// </summary>
	private void moveStones (ArrayList list, string aim)
	{
		if (aim.Equals ("h1")) {
			foreach (GameObject item in list) {
				item.gameObject.rigidbody.position = Vector3.Lerp (new Vector3 (item.gameObject.rigidbody.position.x, item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3 (5.6f, 0.5f, RG(-0.5f, 2f)), 1);
				p1point++;
			}
		} else if (aim.Equals ("h2")) {
			foreach (GameObject item in list) {
				item.gameObject.rigidbody.position = Vector3.Lerp (new Vector3 (item.gameObject.rigidbody.position.x, item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3 (-8.7f, 0.5f, RG(-0.5f, 2f)), 1);
				p2point++;
			}
		}
	}

	/// <summary>
	/// If the mover's last stone ends in the opponent's row and leaves that pit with an even count,
	/// all its stones go to the mover's store. E.g. player 2 makes pit 3 hold 4: p2point +4.
	/// </summary>
	private IEnumerator rule2Control (int counter)
	{
		yield return new WaitForSeconds(2f);
		if (!player1play && counter <= 12 && counter >= 7) {
			ArrayList BizimKuyu = GetStoneList (StepList [counter]);
			if (BizimKuyu.Count % 2 == 0) {	
				moveStones (BizimKuyu, "h1");
			}
		}
		else if (player1play && counter <= 5 && counter >= 0) {
			ArrayList BizimKuyu = GetStoneList (StepList [counter]);
			if (BizimKuyu.Count % 2 == 0) {
				moveStones (BizimKuyu, "h2");
			}
		}
	}

	private float RG (float min, float max)
	{
		return UnityEngine.Random.Range(min,max);
	}
	
	private void AutoPlayer ()
	{
		int random = UnityEngine.Random.Range (7, 13);
		ArrayList autoList = GetStoneList (StepList [random]);
		if (autoList.Count > 0) {
			stepNo = random;
		} else {
			// Retries only while a pit from 7 to 12 holds stones; with none, no pit is picked.
			for (int i = 7; i < 13; i++) {
				if (GetStoneList (StepList [i]).Count > 0) {
					AutoPlayer ();
					break;
				}
			}
		}
	}

	private IEnumerator KuyuRenk (int no, Color renk, int sayi)
	{
		if (stepNo != -1) {
			GameObject kuyu = (GameObject)kuyular [no];
			kuyu.renderer.material.color = Color.Lerp (Color.white, renk, 0.5f);
			yield return new WaitForSeconds(sayi * 1.5f + 0.5f);
			kuyu.renderer.material.color = Color.Lerp (renk, Color.white, 1);
		}
	}

	/// <summary>
	/// Under pause, the one-second WaitForSeconds does not run, so the colour comes back only after
	/// play.
	/// </summary>
	private IEnumerator BtnRenk(GUITexture g)
	{
		g.color=Color.white;
		yield return new WaitForSeconds(1f);
		g.color=renk;
	}
}
