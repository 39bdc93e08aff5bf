using UnityEngine;
using System.Collections;

public class hakkimizdaIng : MonoBehaviour {
	
	private GUITexture back; // geri bas / back geri bastığımızda yaptığımız dökümanlar /back to back menu 
	private Color renk; // back objesinin ilk rengi / original color of back object

	void Start () {
		back = GameObject.Find("back").guiTexture; // GameObject sınıfından GameObject.Find ile buraya atama yap gameOject yoluyla kullanılacak scenelere erişim sağla/assign here through GameObject.Find by scene using GameObject and through by gameObject reach to scenes. Back and contact us in here
		renk = back.color; // GUITexture yoluyla back objesinin rengini tanımla/define back object color through by GUITexture
	}
	
	void Update () {
		
		TouchControl();
	}

	void TouchControl() {
		if(Input.touchCount>0){ //telefonda dokunma pozisyon kontrolü / touch control on mobile position
			Touch touch = Input.touches[0]; // ilk dokunma alınır / take the first touch
			// The scene change runs in the same frame, so the white flash from BtnRenk is barely
			// seen before this object is unloaded.
			if(back.HitTest(touch.position)){ // dokunma pozisyonu / touch position
				StartCoroutine (BtnRenk(back)); // dokunulduysa  / touching
				Application.LoadLevel("menuIng"); // yukandırılan scene'ye geçiş / switch on scene that is assigned
			}
		}
	}

	/// <summary>
	/// Flashes the button white for 1 s and then restores the color saved in Start. The restore
	/// only happens if this object is still alive.
	/// </summary>
	IEnumerator BtnRenk(GUITexture gui) { // IEnumerator , GUITexture ile bir gui objesi tanımlanmalıdır. Koroutine Coroutine metodu kullalanılarak uygulanmalıdır. /define a gui object to GUITexture with IEnumerator.Coroutine applied by using Coroutine method.
		gui.color = Color.white; // gui objesinin rengi değiştirilmelidir / gui object color should be changed. In this case used as white
		yield return new WaitForSeconds (1f); // WaitForSeconds metodu kullanılarak 1 saniye beklenir / wait 1 second by using WaitForSeconds method.
		gui.color = renk; // gui objesinin rengi eski haline döndürülür / gui object color is restored
	}
}
