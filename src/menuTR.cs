/*
 * Shows the ad banner and sends a touch on one of six buttons to a scene: one-player game,
 * two-player game, how to play, about, the English menu, or quitting the application. A touched
 * button also flashes white for one second.
 */
using UnityEngine;
using System.Collections;

public class menuTR : MonoBehaviour {
	
    private GUITexture btnTekOyuncu, btnCiftOyuncu, btnHakkinda, btnNasilOnanir, btnExit, btnIng;
    Color renk;

    void Start()
    {
        AdMobPlugin.ShowBannerView();
        btnTekOyuncu = GameObject.Find("tekoyuncu").guiTexture;
        btnCiftOyuncu = GameObject.Find("ikioyuncu").guiTexture;
        btnHakkinda = GameObject.Find("hakkimizda").guiTexture;
        btnNasilOnanir = GameObject.Find("nasil").guiTexture;
        btnExit = GameObject.Find("cikis").guiTexture;
        btnIng = GameObject.Find("ing").guiTexture;

        // Exit's colour is the one every button goes back to after its flash.
        renk = btnExit.color;
    }

    void Update()
    {
        TouchControl();
        
    }

    void TouchControl()
    {
        // Only the first touch is tested, against the buttons in this order, and the first hit
        // wins.
        if (Input.touchCount > 0)
        {
            Touch ilk = Input.touches[0];
            //sing player
            if (btnTekOyuncu.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnTekOyuncu));
                Application.LoadLevel("mainTRTek");
            }
            //2 player
            else if (btnCiftOyuncu.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnCiftOyuncu));
                Application.LoadLevel("mainTRCift");
            }
            //how to play
            else if (btnNasilOnanir.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnNasilOnanir));
                Application.LoadLevel("nasiTR3");
            }
            //about us
            else if (btnHakkinda.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnHakkinda));
                Application.LoadLevel("hakkimizdaTR2");
            }
            else if (btnIng.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnIng));
                Application.LoadLevel("menuIng");
            }
            //exit
            else if (btnExit.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnExit));
                // Application.Quit has no effect when running inside the editor.
                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Sets the button white, then back to renk after one second of scaled time.
    /// </summary>
    IEnumerator BtnRenk(GUITexture g)
    {

        g.color = Color.white;
        yield return new WaitForSeconds(1f);
        g.color = renk;

    }
}
