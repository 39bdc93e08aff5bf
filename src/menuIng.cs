/*
 * Shows the ad banner and sends a touch on one of six buttons to a scene: one-player game,
 * two-player game, how to play, about, the Turkish menu, or quitting the application. A touched
 * button also flashes white for one second.
 */
using UnityEngine;
using System.Collections;

public class menuIng : MonoBehaviour
{
    private GUITexture btnTekOyuncu, btnCiftOyuncu, btnHakkinda, btnNasilOnanir, btnTR, btnExit;
    Color renk;

    void Start()
    {
        AdMobPlugin.ShowBannerView();
        btnTekOyuncu = GameObject.Find("singleplayer").guiTexture;
        btnCiftOyuncu = GameObject.Find("multiplayer").guiTexture;
        btnHakkinda = GameObject.Find("aboutus").guiTexture;
        btnNasilOnanir = GameObject.Find("howto").guiTexture;
        btnTR = GameObject.Find("tr").guiTexture;
        btnExit = GameObject.Find("exit").guiTexture;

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

            //tek oyuncu
            if (btnTekOyuncu.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnTekOyuncu));
                Application.LoadLevel("mainIngTek");
            }
            //çift oyuncu
            else if (btnCiftOyuncu.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnCiftOyuncu));
                Application.LoadLevel("mainIngCift");
            }
            //nasıl oynanır
            else if (btnNasilOnanir.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnNasilOnanir));
                Application.LoadLevel("nasiIng4");
            }
            //hakkımızda
            else if (btnHakkinda.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnHakkinda));
                Application.LoadLevel("hakkimizdaIng2");
            }
            //türkçe
            else if (btnTR.HitTest(ilk.position))
            {
                StartCoroutine(BtnRenk(btnTR));
                Application.LoadLevel("menuTR");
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
