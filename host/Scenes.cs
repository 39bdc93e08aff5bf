// The part of the host that Unity's editor holds for this game: the build list and each
// scene's objects, named as the scripts look them up. Scenes are not drawn: an object is
// only what the scripts and the player need of it.
using UnityEngine;

namespace Host
{
    public static class Scenes
    {
        /// <summary>
        /// The build list: menuTR is scene 0 (the board scenes' menu buttons load 0), and core is
        /// scene 2 (core's again button loads 2).
        /// </summary>
        public static readonly string[] BuildList =
        {
            "menuTR", "menuIng", "core", "mainTRTek", "mainTRCift", "mainIngTek", "mainIngCift",
            "hakkimizdaTR2", "hakkimizdaIng2", "nasiTR3", "nasiIng4", "core2", "core3"
        };

        /// <summary>Pit centres on the board (x, z), as the scripts' StepList gives them; 6 and 13 are the stores.</summary>
        public static readonly float[,] Pits =
        {
            { -6.5f, 0 }, { -4.5f, 0 }, { -2.5f, 0 }, { -0.5f, 0 }, { 1.5f, 0 }, { 3.5f, 0 }, { 5.5f, 0.6f },
            { 3.5f, 1.7f }, { 1.5f, 1.7f }, { -0.5f, 1.7f }, { -2.5f, 1.7f }, { -4.5f, 1.7f }, { -6.5f, 1.7f }, { -8.5f, 0.6f }
        };

        public static void Make(string scene)
        {
            switch (scene)
            {
                case "menuTR":
                    Buttons(300, 400, "tekoyuncu", "ikioyuncu", "nasil", "hakkimizda", "ing", "cikis");
                    Script<menuTR>();
                    break;
                case "menuIng":
                    Buttons(300, 400, "singleplayer", "multiplayer", "howto", "aboutus", "tr", "exit");
                    Script<menuIng>();
                    break;
                case "hakkimizdaTR2":
                case "nasiTR3":
                    Buttons(20, 400, "back");
                    Script<hakkimizdaTR>();
                    break;
                case "hakkimizdaIng2":
                case "nasiIng4":
                    Buttons(20, 400, "back");
                    Script<hakkimizdaIng>();
                    break;
                case "core2":
                    Board();
                    Script<core2>();
                    break;
                case "core3":
                    Board();
                    Script<core3>();
                    break;
                default:
                    Buttons(20, 410, "geri", "pause", "play", "again");
                    Board();
                    switch (scene)
                    {
                        case "core": Script<core>(); break;
                        case "mainTRTek": Script<mainTRTek>(); break;
                        case "mainTRCift": Script<mainTRCift>(); break;
                        case "mainIngTek": Script<mainIngTek>(); break;
                        case "mainIngCift": Script<mainIngCift>(); break;
                    }
                    break;
            }
        }

        static void Script<T>() where T : MonoBehaviour, new()
        {
            new GameObject(typeof(T).Name).AddComponent<T>();
        }

        /// <summary>
        /// GUITextures of 100 x 50 pixels, apart from each other: in a row from (x, y) when
        /// there are four or fewer, else in a column going down.
        /// </summary>
        static void Buttons(float x, float y, params string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                GUITexture button = new GameObject(names[i]).AddComponent<GUITexture>();
                button.pixelInset = names.Length <= 4 ? new Rect(x + 120 * i, y, 100, 50) : new Rect(x, y - 60 * i, 200, 50);
            }
        }

        /// <summary>
        /// The board seen from a camera straight above it: the texts, the pits k0 to k13 and
        /// four stones in each of the pits 0-5 and 7-12. A pit's collider is 1.2 wide; a store's
        /// covers the stones that the scripts put there (x 5.6 or -8.7, z -0.5 to 2).
        /// </summary>
        static void Board()
        {
            Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
            camera.position = new Vector3(-1.5f, 10, 0.85f);
            camera.orthographicSize = 6;
            foreach (string text in new[] { "p1", "p2", "txtTurn" })
                new GameObject(text).AddComponent<GUIText>();
            for (int pit = 0; pit < 14; pit++)
            {
                GameObject k = new GameObject("k" + pit);
                k.AddComponent<Rigidbody>().position = new Vector3(Pits[pit, 0], 0, Pits[pit, 1]);
                k.AddComponent<Renderer>();
                BoxCollider collider = k.AddComponent<BoxCollider>();
                bool store = pit == 6 || pit == 13;
                collider.center = new Vector3(Pits[pit, 0], 0, store ? 0.75f : Pits[pit, 1]);
                collider.size = store ? new Vector3(1.6f, 0.6f, 2.9f) : new Vector3(1.2f, 0.6f, 1.2f);
            }
            int stone = 1;
            for (int pit = 0; pit < 13; pit++)
            {
                for (int i = 0; pit != 6 && i < 4; i++)
                {
                    GameObject sphere = new GameObject("Sphere" + stone++);
                    sphere.AddComponent<Rigidbody>().position = new Vector3(Pits[pit, 0] + (i % 2 == 0 ? -0.2f : 0.2f), 0.5f, Pits[pit, 1] + (i < 2 ? -0.2f : 0.2f));
                    sphere.AddComponent<AudioSource>();
                }
            }
        }
    }
}
