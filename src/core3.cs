using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class core3 : MonoBehaviour {

	public GUIText p1 ; // tahtada görülecek p1 yazısı,
	public GUIText p2 ; // tahtada görülecek p2 yazısı,
 	public GUIText txtTurn ; // tahtada görülecek oynayan player yazısı,
 	public AudioClip stoneSound ; // taşların çıkardığı ses,
	private bool player1play = true ; // hangi sıra ile oyuncunun oynaacağını belirtir, (player1play) true iken player1 oynaacak veya false iken player2 oynayacak
	private int stepNo = -1; // player1 veya player2 tarafından elle basılan kuyunun numarasını tutar. player1 kuyu numaraları 0-5 arası iken, player2 kuyu numaraları 7-12 arası demektir. Başlangıç numarası -1 olarak atanır.
	private bool gameOver = true; // oyunu bitirir. 'Insana karsi oyna!' veya 'Telefona karsi oyna!' seçeneği tıklandığında false yapılarak oyun başlar.
	private ArrayList stoneList = new ArrayList(); // ArrayList adında bir liste oluşturulur. Yapılmak istenen taş hareketinde adım atılacak olan kuyulardaki taşlar tek tek bu listeye aktarılır.
	private ArrayList allStone = new ArrayList(); // ArrayList adında bir liste oluşturulur. Sahnedeki tüm taşlar player1 veya player2 tarafından hareket ettirilmeden önce bu listeye aktarılır. Önemli bir liste.
	private ArrayList kuyular = new ArrayList(); // ArrayList adında bir liste oluşturulur. Sahnedeki tüm kuyular player1 veya player2 tarafından hareket ettirilmeden önce bu listeye aktarılır.
	private Point[] StepList = new Point[] {new Point(-6.5,0), new Point(-4.5,0), new Point(-2.5,0), new Point(-0.5,0), new Point(1.5,0), new Point(3.5,0), new Point(5.5,0.6), // Kuyuların X ve Z koordinatları (double veri tipinde). İlk 7 eleman player1'in sırası, sonraki 7 eleman player2'nin sırasıdır. Örneğin: 6. kuyu(index 5) oyuncunun seçebileciği en sağ kuyudur. 7. kuyu(index 6) ise hazinedir.
										   new Point(3.5,1.7), new Point(1.5,1.7), new Point(-0.5,1.7), new Point(-2.5,1.7), new Point(-4.5,1.7), new Point(-6.5,1.7), new Point(-8.5,0.6)};
	private int p1point, p2point; // player1 tarafından alınan önemli hazine taş sayısını ve player2 tarafından aınan önemli hazine taş sayısını tutar. Oyunun başlangıcında 0 olarak atanır.
	private int[] KarsiKuyuNo = { 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 }; // Bu liste adım atılacak kuyuyu kendi, o kuyunun karşısındaki diğer oyuncunun kuyusunu göstermek için oluşturulan bir kuyu numarası arrayıdır. (rule1) yani ilk kuralın çalışması için gereklidir.
	private Color[] myColors = { Color.red, Color.blue, Color.green, Color.white, Color.cyan, Color.magenta, Color.yellow, Color.black, Color.grey, Color.clear, }; // Renk arrayı.
	private bool autoplay; // Otomatik oynama. Bu dğeişken tahtadaki 'telefona karşı oyna' seçeneği çalıştırıldığında true olarak atanır. Bu seçenek genel olarak player1'in yaptığı hamlenin ardından player2 üzerinde bir sahte hamle yapmak için kullanılır.
	private bool wait ; // Bir hamle yapıldıktan sonra taş hareketlerinin ve kural kontrollerinin bitmesinin beklenilmesi (bir nevi duraklama) için kullanılır.

	void Start () { // Start fonksiyonu sadece bir kere çalışır. Oyunu yenilemek için tüm sahne genelde kapatılıp açıldığından bu fonksiyon gerek görülmüştür.
		p1 = GameObject.Find("p1").guiText; // p1 text değişkenine tahtada gözüken p1 adında GUIText'i ata.
		p2 = GameObject.Find("p2").guiText; // p2 text değişkenine tahtada gözüken p2 adında GUIText'i ata.
		txtTurn = GameObject.Find("txtTurn").guiText; //txtTurn text değişkenine tahtada gözüken txtTurn adında GUIText'i ata.
		Time.timeScale = 0; // Oyun bir seçenek tıklanana kadar durdurulur.
		// Expects scene objects Sphere1..Sphere48 and k0..k13 to exist. GameObject.Find returns
		// null for a missing name, and that fails here.
		for (int i = 1; i < 49; i++) { // Toplamda 48 tane taşın tuttuğu i integer değişkenini, 'for' döngüsü kullanarak 48 taş objelerini allStone arraylistine ekleme işlemi yapılır.
			allStone.Add(GameObject.Find("Sphere" + i).gameObject); // Bir taş kimliği sahnede hangi Sphere'ye denk geliyorsa o taş objesi allStone arraylistine eklenir.
		}
		for (int i = 0; i < 14; i++) { // Toplamda 14 tane kuyunun tuttuğu i integer değişkenini, 'for' döngüsü kullanarak 14 kuyu objesini kuyular arraylistine ekleme işlemi yapılır.
			kuyular.Add(GameObject.Find("k" + i).gameObject); // kuyular arraylistine GameObject sınıfından bir obje belirlenerek ("k" + i).gameObject yani kuylara bir obje kimliği tanımlanarak kuyular arraylistine eklenir.
		}
	}
	
	void Update () { // Update fonksiyonu sabit aralıklarla(frame per second) her ekran karesinde çalışır.
		if(!gameOver) { // gameOver false ise (oyun başlatılmışsa) then blok kod çalışır.
		 	p1.text = "Player 1 : " + p1point; // p1 txt dosyasına 'Play 1 + ' : ' + p1point' değerini atanır.
		 	p2.text = "Player 2 : " + p2point; // p2 txt dosyasına 'Play 2 + ' : ' + p2point' değerini atanır.
			if(!wait){ // wait false olduğu zaman then block'daki kod çalışır.
				if(player1play) { // wait test edildikten sonra ekranda oyunun kim tarafından yapıldığının gösterilmesi için player1play koşulu eklendi. player1play true ise oyun player1 tarafından oynanıyorsa then block çalışır. Tersi durumda else block'una geçilir.
					txtTurn.text = "Oynayan Player 1"; // txtTurn.text değişkenine 'Oynayan Player 1 yazısı ekranda yazdırılır.
				} else { // player1play fale olduğu zaman else block çalışır.
					txtTurn.text = "Oynayan Player 2"; // txtTurn.text değişkenine 'Oynayan Player 2 yazısı ekranda yazdırılır.
				}
				if(player1play) { // player1play koşulu çift kontrolü, gerçek test ihtimali.
					TouchControl(); // player1 oynamadan önce eğer oyunu oynayan player1 ise TouchControl adında bir method çalıştırılır.
				}else if(autoplay) { // player1play false ise ...
					AutoPlayer(); // AutoPlayer(); methodu çalıştırılır.
				}else {
					TouchControl(); // Hala player2 ise ekran dokunuşundan oynanan hamleler çalıştırılır
				}
				if(stepNo > -1){ // stepNoya bir değer atamışsa 
					txtTurn.text = "Lutfen bekleyin..."; // ekranda yazdırılan şey lütfen bekleyin olmalı.
					wait = true; // gerekli kontrolden geçtikten sonra wait true olmalı.
					// Read before the pit is tinted and before sowing starts. The count also sets
					// the highlight time.
					stoneList = GetStoneList(StepList[stepNo]); //seçilen kuyudaki taşlar stoneList arraylistine aktarılmalı.
					StartCoroutine(KuyuRenk(stepNo, new Color(0.0f, 0.7f, 0.9f, 0.1f), stoneList.Count)); // Seçilen kuyunun rengi belirli renge dönüşmeli.

					if(stoneList.Count > 0){ // stoneList('nin tuttuğu elemanların) eleman sayısı 0'dan büyük ise{...} kısmı çalışır.
						StartCoroutine(step());
					} else {
						// A pit with no stones is not a move. The turn does not pass and input
						// opens again.
						wait = false; // wait tekrar false yaparak playerlarına yeni bir hamle yapma ve oynama hakkı tanır.
					}
					stepNo = -1; // stepNo tekrar -1 olarak atanmalı.
				}
			}
		} else {
			// Keeps time stopped until a mode button is pressed. WaitForSeconds coroutines also
			// pause while timeScale is 0.
			Time.timeScale = 0;
		}
	}

	void OnGUI() {
		if(GUILayout.Button("Insana karsi oyna!")){ // Eğer GUILayout.Button fonksiyonu aktif edilirse; yani tohtada yazan 'Insana karsi oyna! yazısı oynanırsa
			gameOver = false; // gameOver false atanmalı
			Time.timeScale = 1; // zaman işlemi yeniden aktif edilmeli
			autoplay = false; // otomatik oynayıcı aktif edilmemiş olmalı
       }
		if( GUILayout.Button ( "Telefona karsi oyna!" )) { // Eğer GUILayout.Button fonksiyonu aktif edilirse; yani tohtada yazan 'Telefona karsi oyna!' yazısı oynanırsa
			autoplay = true; // otomatik oynayıcı aktif edilmeli
			gameOver = false; // gameOver false atanmalı
			Time.timeScale = 1; // zaman işlemi yeniden aktif edilmeli
		}
		if( GUILayout.Button ( "Cikis!" )) { // Eğer GUILayout.Button fonksiyonu aktif edilirse; yani tohtada yazan 'Cikis!' yazısı oynanırsa
			Application.Quit(); // Tüm bunların ardından oyundan çıkılmalı
		}
		if(GUILayout.Button("yeni oyun")){ // Eğer GUILayout.Button fonksiyonu aktif edilirse; yani tohtada yazan 'yeni oyun' yazısı oynanırsa
			// Reloading scene 0 rebuilds every field and stone, which is how a new game resets the
			// scores.
			Application.LoadLevel(0); // Oyun sıfırlanmalı
		}
	}
	
	private ArrayList GetStoneList(Point point) // GetStoneList fonksiyonu verilen kuyudaki taşların kimliklerini tutmalı
	{
		ArrayList stoneList = new ArrayList(); // Bir adet arraylist tanımlanmalı
		foreach (GameObject item in allStone) { // Foreach döngüsü kullanarak allStone arraylistindeki taşlar kontrol edilmeli
			if(item.gameObject.rigidbody.position.x < point.getX() + 0.4f) { // if block kuyudaki tüm taşları tespit edip aktarır. Belirtilen bu aralıktaki tüm taşlar stoneList arraylistine aktarılmalı 
				if(item.gameObject.rigidbody.position.x > point.getX() - 0.4f) {
					if(item.gameObject.rigidbody.position.z<point.getZ()+0.4f) {
						if(item.gameObject.rigidbody.position.z>point.getZ()-0.4f){
							stoneList.Add(item);
						}
					}
				}
			}
		}
		return stoneList; // tüm taşların kimlikleri stoneList arraylistinden returnlenmeli yani geri verilmeli
	}
	/// <summary>
	/// Sows the picked pit one stone per pit, counter-clockwise from the pit after stepNo. Each
	/// stone takes 1.5 s, which KuyuRenk mirrors with sayi * 1.5f + 0.5f. Example: picking pit 3
	/// with 4 stones lands them in 4, 5, 6 and 7. Pit 6 is player 1's store and pit 13 is player
	/// 2's store.
	/// </summary>
	private IEnumerator step() { // step ienumerator fonksiyonu yapılmak istenen taş hareketini gerekleştirir
		if (stoneList.Count > 0) // stoneList'i 0dan büyük ise {...} kısmı çalışır
		{
			// stepNo is still the picked pit here because Update resets it to -1 only after
			// StartCoroutine returns. That happens at the first yield, so this read must stay
			// before any yield.
			int counter = stepNo; // counter değişkeni stepNo değeri ile başlatılır
			foreach (GameObject item in stoneList) { // foreach döngüsü kullanılarak stoneList arraylistindeki tüm taşlar aktarılır.
				counter++; // Her bir aktarılan taş başlarken son değerinden 1 artmalı.
				// Wraps past the last index. Both stores stay reachable, and only the skip rules
				// below remove the opponent's store.
				if (counter > 13) { // Eğer counter 13'den büyük ise {...} kısmı çalışmalı
					counter = 0; // counter 0 olmalı
				}
				// Player 1 never sows into player 2's store (13), so the stone goes on to pit 0.
				// The wrap check above has already run, so 13 can only come from 12+1.
				if (counter == 13 && player1play == true) { // Eğer counter 13 (player2'nin hazinesi) ise ve aynı zamanda player1 oynuyor ise {...} kısmı çalışmalı
					counter = 0; //counter 0 olmalı
				}
				// Player 2 skips player 1's store (6). Jumping straight to 7 gives the 5 -> 7 step
				// the same result as a normal advance.
				if (counter == 6 && player1play == false) { // Eğer counter 6 (player1'in hazinesi) ise ve player2 oynuyor ise {...} kısmı çalışmalı
					counter = 7; //counter 7 olmalı
				}

				GameObject kuyu = (GameObject)kuyular[counter]; // kuyu değerilini tanımla
				float positionX = StepList[counter].getX(); // Sahnedeki dizin koordinatlarına X dizinine ilgili StepList'den elemanların X dizinindeki değerlerini ata
				float positionZ = StepList[counter].getZ(); // Sahnedeki dizin koordinatlarına Z dizinine ilgili StepList'den elemanların Z dizinindeki değerlerini ata

				// A Lerp with t = 1 returns the target, so the stone is placed in the pit at once.
				// Its Z is spread over ±0.4 so stones in one pit don't stack, and that keeps them
				// inside the ±0.4 box that GetStoneList counts.
				item.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(item.gameObject.rigidbody.position.x,item.gameObject.rigidbody.position.y,item.gameObject.rigidbody.position.z), new Vector3(positionX, 0.9f, RG(positionZ - 0.4f, positionZ + 0.4f)), 1f);

				kuyu.renderer.material.color = Color.Lerp(Color.white, Color.red, 0.5f); // kuyuların hareket aşamasındaki renkleri 
				// Sowing into your own store scores right away. This is the only place a sown
				// stone adds points, and captures score in moveStones.
				if (counter == 6) {p1point++;}
				else if (counter == 13) {p2point++;} // Eğer kuyu 6. veya13. kuyuya denk geliyorsa ona gider ve player 1 veya player 2 için ortak önemli hazine (7. ve 14. kuyu) eleman sayısı 1 artar.

				yield return new WaitForSeconds(1.5f); // WaitForSeconds fonksiyonu kullanılarak 1.5 saniye beklenir
				kuyu.renderer.material.color = Color.Lerp(Color.red, Color.white, 1f); // kuyular 1.5 saniye sonra tekrar beyaz rengi alır.
			}
			// When the last stone lands in the player's own store, no capture is checked and the
			// turn is not passed, so the same player moves again.
			if (counter != 6 && counter != 13) { 
				StartCoroutine(rule1Control(counter));
				StartCoroutine(rule2Control(counter));
				// The turn flips before the capture coroutines read player1play, after their 2 s
				// delay. That is why the rules below test the flipped value: false means player 1
				// just moved.
				if(player1play){
					player1play = false;
				}else{
					player1play = true;
				}
			}
			// The end-of-game check always runs and is the only place wait goes back to false
			// after a move. Without it no further move would be accepted.
			StartCoroutine(ruleNoStone());
		}
	}

	/// <summary>
	/// Capture when the last stone falls into an empty pit on the mover's own side. The pit now
	/// holds 1 stone, and that stone plus the opposite pit go to the mover's store. The 2 s delay
	/// lets the sowing finish first.
	/// </summary>
	private  IEnumerator rule1Control(int counter) // rule1Control fonksiyonu ilk kuralı kontrol eden fonksiyondur.
	{
		yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
		// player1play is already flipped, so false here means player 1 moved and the last pit is
		// one of theirs (0-5).
		if (player1play == false && counter < 6 && counter >= 0) { // Eğer player1play oynuyor değil ise ve counter değişkeni 6.kuyudan kçuk ve 0'dan büyük veya eşit ise 
			ArrayList BizimKuyu = GetStoneList(StepList[counter]); 
			// KarsiKuyuNo maps pit i to 12 - i, for example 2 -> 10 and 9 -> 3. Index 13 is never
			// reached because counter is limited to 0-12 on both branches.
			ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0) { //BizimKuyu değişkenin taş sayısı 1'e ve KarsiKuyu değişkenin taş sayısı 0'dan büyük ise
				moveStones(BizimKuyu, "h1"); //taşlar h1 (player1'in hazinesi) hareket ettirilmelidir
				moveStones(KarsiKuyu, "h1"); //taşlar h1 (player1'in hazinesi) hareket ettirilmelidir
			}
		} else if (player1play == true && counter <= 12 && counter >= 7) { // Eğer player1play player2 değilse oyuncunun sırasıdır. yani true ise ve counter değişkeni 12.kuyuya eşit veya küçük ve 7.kuyudan büyük veya eşit ise
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			ArrayList KarsiKuyu = GetStoneList(StepList[KarsiKuyuNo[counter]]);
			if (BizimKuyu.Count == 1 && KarsiKuyu.Count > 0) { // BizimKuyu değişkenin taş sayısı 1'e ve KarsiKuyu değişkenin taş sayısı 0'dan büyük ise
				moveStones(BizimKuyu, "h2"); //taşlar h2 (player2'nin hazinesi) hareket ettirilmelidir
				moveStones(KarsiKuyu, "h2"); //taşlar h2 (player2'nin hazinesi) hareket ettirilmelidir
			}
		}
	}

	/// <summary>
	/// Sets stepNo only when the touch hits one of the current player's own pits. Any other touch,
	/// or no touch, leaves it at -1 and no move is made.
	/// </summary>
	void TouchControl() { // TouchControl fonksiyonu ekrana dokunulan kuyuyu tespit eden fonksiyondur.
		stepNo = -1; // Başlangıçta stepNo değeri -1 olmalı
		String gObjectName = String.Empty; // gObjectName String.Empty'ye softcode yoluyla atanmalı
		if (Input.touchCount > 0) { // Eğer touchCount 0'dan büyükse(ekrana dokunulmuşsa) 
			Vector3 screenPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0); // vektör sınıfına screenPos değişkenine vektör2(Input.GetTouch) softcode yoluyla verilmeli
			RaycastHit hit; // hit adında bir değişkeni oluştur
			Ray ray = Camera.main.ScreenPointToRay(screenPos); // Kameradan dokunulan noktaya bir ışın oluşturulur.
			
			if (Physics.Raycast(ray, out hit, Mathf.Infinity)) { // ışının çarptığı obje bulunur
				// Some colliders have no rigidbody, so hit.rigidbody can throw. The catch leaves
				// the name empty, which matches no case.
				try {
					gObjectName = hit.rigidbody.gameObject.name; // dokunulan objenin adı alınmalı
				} catch (NullReferenceException) {

				}
			}
			if(player1play == true) { // Eğer player1play oynuyorsa 
				switch(gObjectName) { // switch fonksiyonu ile gObjectName değişkenin tuttuğu değerler belirtilen sabitlerden yapılan girdilere göre stepNo değerlerine atanmalı
					case "k0": stepNo = 0; break;
					case "k1": stepNo = 1; break;
					case "k2": stepNo = 2; break;
					case "k3": stepNo = 3; break;
					case "k4": stepNo = 4; break;
					case "k5": stepNo = 5; break;
				}
			} else {
				switch(gObjectName) {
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
	/// Ends the game when one side's pits are empty. The remaining stones go to the store of the
	/// side that emptied. The X window (-7.5, 4.5) leaves out both stores, Z splits the rows at
	/// 0.65, and y &gt; 0.33 drops stones already lying low.
	/// </summary>
	private IEnumerator ruleNoStone() { // ruleNoStone fonksiyonu taş kalmadığı kuralına göre çalışan kural olarak kullanılmaktadır
		yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
		ArrayList player1 = new ArrayList(); // ArrayList adında bir liste oluşturulur
		ArrayList player2 = new ArrayList(); // ArrayList adında bir liste oluşturulur
		
		foreach (GameObject item in allStone) //foreach döngüsü kullanılarak allStone arraylistindeki tüm taşlar aktarılır.
		{
			if(item.gameObject.rigidbody.position.x < 4.5f) { // Eğer taşlar player1 kuyularındaysa if block kısmı çalışmalı
				if(item.gameObject.rigidbody.position.x > -7.5f) {
					if(item.gameObject.rigidbody.position.z < 0.65f) {
						if(item.gameObject.rigidbody.position.y > 0.33f){
							player1.Add(item); // Tüm taşlar player1 arraylistine aktarılmalı
						}
					}
				}
			}
			if(item.gameObject.rigidbody.position.x < 4.5) { // Eğer taşlar player2 kuyularındaysa if block kısmı çalışmalı
				if(item.gameObject.rigidbody.position.x > -7.5) {
					if(item.gameObject.rigidbody.position.z > 0.65) {
						if(item.gameObject.rigidbody.position.y > 0.33f){
							player2.Add(item); // Tüm taşlar player2 arraylistine aktarılmalı
						}
					}
				}
			}
		}

		// When both sides are empty, no stones are moved and the game just ends.
		if(player1.Count == 0 && player2.Count == 0) { // Eğer player1 ve player2 arraylistindeki eleman sayıları 0'sa{...} kısmı çalışmalı
			yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
			gameOver = true; // Oyun bitmeli, gameover değeri true atanmalı

		} else if(player1.Count == 0) { //Eğer player1 arraylistindeki eleman sayıları 0 ise{...} kısmı çalışmalı
			moveStones(player2, "h1"); // moveStone yardımıyla player2'nin tüm taşları h1'e aktarılmalı
			yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
			gameOver = true; // Oyun bitmeli, gameover değeri true atanmalı

		} else if(player2.Count == 0) { // Eğer player2 arraylistindeki eleman sayıları 0 ise{...} kısmı çalışmalı
			moveStones(player1, "h2"); // moveStone yardımıyla player1'in tüm taşları h2'ye aktarılmalı
			yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
			gameOver = true; // Oyun bitmeli, gameover değeri true atanmalı
		}
		// Runs on every path, so wait is released even after gameOver. Update then just keeps time
		// stopped.
		yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
		wait = false; // wait false atanarak yeni hamleye izin verilmeli
	}
	/// <summary>
	/// Places each stone in the store at once (t = 1) and adds one point per stone. Any aim other
	/// than "h1" or "h2" moves nothing and scores nothing.
	/// </summary>
	private void moveStones(ArrayList list,String aim) { // moveStone fonksiyonu verilen taşları verilen hazineye aktarır
		if(aim.Equals("h1")) { // Bir adet if koşulu ile h1 girdisi onaylanmalı
			foreach (GameObject item in list) { // aktarılan tüm objeler foreach döngüsü ile aktarılmalı
				// X 5.6 is player 1's store (StepList[6] is X 5.5). The Z spread of -0.5..2
				// scatters stones across the store.
				item.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(item.gameObject.rigidbody.position.x , item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3(5.6f, 0.5f, RG(-0.5f, 2f)), 1f); // aktarılan tüm objelerin pozisyonları RG methodu ve 5.6f değerindeki X dizinine verilmeli
				p1point++; // Player 1 puanı 1 arttırmalı
			}
		} else if(aim.Equals("h2")) { // Bir adet if koşulu ile h2 girdisi onaylanmalı
			foreach (GameObject item in list) { // aktarılan tüm objeler foreach döngüsü ile aktarılmalı
				// X -8.7 is player 2's store, next to StepList[13] at X -8.5.
				item.gameObject.rigidbody.position = Vector3.Lerp(new Vector3(item.gameObject.rigidbody.position.x , item.gameObject.rigidbody.position.y, item.gameObject.rigidbody.position.z), new Vector3(-8.7f, 0.5f, RG(-0.5f, 2f)), 1f); // aktarılan tüm objelerin pozisyonları RG methodu ve -8.7f değerindeki X dizinine verilmeli
				p2point++; // Player 2 puanı 1 arttırmalı
			}
		}
	}
	/// <summary>
	/// The turn is already flipped here, so false means player 1 moved and the last stone fell on
	/// player 2's side (7-12). An even count in that pit goes to the mover. An empty pit also
	/// counts as even, and moving an empty list has no effect.
	/// </summary>
	private  IEnumerator rule2Control(int counter)// rule2Control fonksiyonu ikinci kuralı kontrol eder: son taş rakip kuyuya düşer ve taş sayısı çift olursa taşlar oynayanın hazinesine aktarılır
	{
		yield return new WaitForSeconds(2f); // WaitForSeconds fonksiyonu kullanılarak 2 saniye beklenir
		if (player1play == false && counter <= 12 && counter >= 7) { // Eğer player1play oynayan olmadığı durumda(false) ve aynı zamanda 12 >= counter >= 7 ara değerdeyse 
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			if (BizimKuyu.Count % 2 == 0) {
				moveStones(BizimKuyu, "h1"); // Taşlar h1'e aktarılmalı
			}
		} else if (player1play == true && counter <= 5 && counter >= 0) { // Eğer player1play değilse diğer player2'dir(true) ve aynı zamanda 5 >= counter >= 0 ara değerde ise
			ArrayList BizimKuyu = GetStoneList(StepList[counter]);
			if (BizimKuyu.Count % 2 == 0) {
				moveStones(BizimKuyu, "h2");// Taşlar h2'e aktarılmalı
			}
		}
	}

	private float RG(float min, float max) {  // RG fonksiyonu min ve max arasında rastgele bir float değer returnler
		// The float overload includes both ends, so min and max can both be returned.
		return UnityEngine.Random.Range(min,max);
	}


	/// <summary>
	/// Picks a random non-empty pit for player 2. Range(7, 13) with ints excludes 13, giving 7-12.
	/// It recurses until it finds stones, and picks none when player 2's row is empty, as it is
	/// when a mode button restarts play on the board of an ended game.
	/// </summary>
	private void AutoPlayer() { // AutoPlayer fonksiyonu telefona karşı oyna seçeneğine basıldığında çalışan foksiyondur. Bu fonksiyon player2'nin oynadığı hareket üzerinde bir taklit işlevi görmektedir.
		int rastgele = UnityEngine.Random.Range(7, 13); // Rastgele fonksiyonu ile 7-12 aralığında integer rastgele değeri atanmalı
		ArrayList autoList = GetStoneList(StepList[rastgele]);
		if (autoList.Count > 0) {
			stepNo = rastgele;
		}else{
			for (int i = 7; i < 13; i++) {
				if (GetStoneList(StepList[i]).Count > 0) {
					AutoPlayer();
					break;
				}
			}
		}
	}

	private IEnumerator KuyuRenk(int no, Color renk, int sayi) { // KuyuRenk ienumeratör fonksiyonu kullanılarak, KuyuRenk fonksiyonun çalışması ile burada yer alan 3 değer işlenmelidir. Bu fonksiyon kuyuların aldığı renk geçişinde çalışmalıdır.
		// Called right after stepNo is set, so this check always passes on that path. The pit
		// keeps its highlight for the whole sowing time: sayi stones at 1.5 s each plus 0.5 s.
		if (stepNo != -1) {
			GameObject kuyu = (GameObject)kuyular[no];
			kuyu.renderer.material.color = Color.Lerp(Color.white, renk, 0.5f);
			yield return new WaitForSeconds(sayi * 1.5f + 0.5f); // WaitForSeconds fonksiyonu kullanılarak sayi * 1.5f + 0.5f saniye beklenmelidir
			kuyu.renderer.material.color = Color.Lerp(renk, Color.white, 1f);
		}
	}
}
