/*
 * Runs the same sowing game with a start menu. Start freezes time with gameOver set, and an OnGUI
 * mode button clears gameOver, restores timeScale and chooses whether AutoPlayer plays the second
 * side. Update turns a touch or a random pick into stepNo. step then sows all the picked stones
 * within that frame, tinting each landing pit and scoring spots 6 and 13. The wait flag blocks new
 * moves until ruleNoStone clears it after the capture checks.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class core2 : MonoBehaviour
{
	/// <summary>
	/// Set only by the OnGUI mode buttons: false lets a second person play by touch, true hands the
	/// second side to AutoPlayer.
	/// </summary>
	private bool autoplay;
	private bool player1play=true;
	private int p1point=0;
	private int p2point=0;
	private int stepNo=-1;
	private ArrayList stoneList = new ArrayList();
	private ArrayList allStone = new ArrayList();
	private ArrayList kuyular = new ArrayList();
	/// <summary>
	/// Starts true, so nothing moves and timeScale stays 0 until a mode is picked.
	/// </summary>
	private bool gameOver=true;
	private bool wait=false;
	public GUIText txtTurn;
	public GUIText p1;
	public GUIText p2;

	
	/// <summary>
	/// Same layout: rows 0–5 and 7–12, stores 6 for p1point and 13 for p2point; kuyular shares the
	/// indices.
	/// </summary>
	Point[] StepList={new Point(-6.50, 0.00), new Point(-4.50, 0.00), new Point(-2.50, 0.00), new Point(-0.50, 0.00), new Point(1.50, 0.00), new Point(3.50, 0.00), new Point(5.50, 0.60), 
		new Point(3.50, 1.70), new Point(1.50, 1.70), new Point(-0.50, 1.70), new Point(-2.50, 1.70), new Point(-4.50, 1.70), new Point(-6.50, 1.70), new Point(-8.50, 0.60)};
	
	
	/// <summary>
	/// Facing pit of c is 12 - c; only 0–12 are valid.
	/// </summary>
	private int[] KarsiKuyuNo={12,11,10,9,8,7,6,5,4,3,2,1,0};
	private Color[] myColors = {Color.red,Color.blue,Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear};
	
	// Use this for initialization
	void Start ()
	{
		p1=GameObject.Find ("p1").guiText;
		p2=GameObject.Find ("p2").guiText;

		txtTurn=GameObject.Find ("txtTurn").guiText;
		Time.timeScale = 0;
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
		TouchControl ();
		if (!gameOver) {
			p1.text = "Player 1 : " + p1point;
			p2.text = "Player 2 : " + p2point;
			if (!wait) {
				if (player1play) {
					txtTurn.text="Oynayan Player 1";
				} else {
					txtTurn.text="Oynayan Player 2";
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
				// This runs on every idle frame. With no pick, stepNo is -1, and KuyuRenk's guard
				// returns before it would index kuyular with -1.
				StartCoroutine (KuyuRenk (stepNo , new Color (0,0.7f,0.9f,0.1f)));
				// step finishes before stepNo is reset, so its starting counter and its KuyuRenk
				// calls still see the pick.
				if (stepNo > -1) {
					txtTurn.text="Lütfen bekleyin...";
					wait = true;
					stoneList = GetStoneList (StepList [stepNo]);
					step ();
					stepNo = -1;
				}
			}
		} else {
			Time.timeScale=0;
		}
		
		
	}
	
	/// <summary>
	/// The two play buttons both clear gameOver and set timeScale to 1, differing only in autoplay;
	/// the last one reloads scene 0.
	/// </summary>
	void OnGUI ()
	{
		if (GUILayout.Button ("Insana karsi oyna!")) {
			gameOver = false;
			Time.timeScale = 1;
			autoplay = false;
		}
		if (GUILayout.Button ("Telefona karsi oyna!")) {
			autoplay = true;
			gameOver = false;
			Time.timeScale = 1;
		}
		if (GUILayout.Button ("Cikis!")) {
			Application.Quit ();
		}
		if (GUILayout.Button ("yeni oyun")) {
			Application.LoadLevel (0);
		}
	}
	
	/// <summary>
	/// Stones strictly within 0.4 of the spot on x and z, at any height.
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
	/// Moves every stone in one call with no delay. Player 1 skips 13, player 2 skips 6, and 13
	/// wraps to 0. E.g. player 2 picks 12 with 3 stones: they land on 13 (p2point +1), 0 and 1, and
	/// the turn passes.
	/// </summary>
	private void step ()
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
				float positionX = StepList [counter].getX ();
				float positionZ = StepList [counter].getZ ();
				item.gameObject.rigidbody.position = Vector3.Lerp (new Vector3 (item.gameObject.rigidbody.position.x, item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3 (positionX, 0.9f, RG (positionZ - 0.4f, positionZ + 0.4f)), 1.0f);
				// Each landing pit turns red for 2 s.
				StartCoroutine (KuyuRenk (counter , Color.red));

				if (counter == 6) {
					p1point++;
					
				} else if (counter == 13) {
					p2point++;
				}
			}
			// The rule checks wait 2 s, so they see player1play after this flip.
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
		} else {
			// An empty pit is no move: the turn stays and input opens again.
			wait = false;
		}
	}
	
	/// <summary>
	/// A last stone ending alone in the mover's own row takes the facing pit's stones too, if that
	/// pit is not empty.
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
			ArrayList BizimKuyu = GetStoneList (StepList [counter]); 
			ArrayList KarsiKuyu = GetStoneList (StepList [KarsiKuyuNo [counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0) {
				moveStones (BizimKuyu, "h2");
				moveStones (KarsiKuyu, "h2");
			}
		}
	}
	/// <summary>
	/// Resets stepNo each call and sets it only for a touched pit of the side to move; a hit
	/// without a Rigidbody picks nothing.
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
	/// An empty row ends the game once the other row's stones reach the emptied side's store; here
	/// wait clears after 3 s rather than 2.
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
		yield return new WaitForSeconds(3f);
		wait = false;
	}
	
	/// <summary>
	/// One point per stone moved: h1 at x 5.6 adds to p1point, h2 at x -8.7 to p2point.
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
	/// Even-count capture on the opponent's row, e.g. player 1 ending on 9 with 2 stones there
	/// takes both, p1point +2.
	/// </summary>
	private IEnumerator rule2Control (int counter)
	{
		yield return new WaitForSeconds(2f);
		if (!player1play && counter <= 12 && counter >= 7) {
			ArrayList BizimKuyu = GetStoneList (StepList [counter] );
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
		// Int Range excludes the max, so this picks a pit from 7 to 12; it recurses until a
		// non-empty pit is found, and picks none when all six are empty.
		int random = UnityEngine.Random.Range (7, 13);
		ArrayList autoList = GetStoneList (StepList [random]);
		if (autoList.Count > 0) {
			stepNo = random;
		} else {
			for (int i = 7; i < 13; i++) {
				if (GetStoneList (StepList [i]).Count > 0) {
					AutoPlayer ();
					break;
				}
			}
		}
	}

	/// <summary>
	/// The tint lasts a fixed 2 s; the stepNo guard is read before the yield.
	/// </summary>
	private IEnumerator KuyuRenk (int no , Color renk)
	{
		if(stepNo!=-1){
			GameObject kuyu = (GameObject)kuyular [no];
			kuyu.renderer.material.color = Color.Lerp (Color.white, renk, 0.5f);
			yield return new WaitForSeconds (2f);
			kuyu.renderer.material.color = Color.Lerp (renk, Color.white, 1);
		}
	}
}
