// The part of the host that Unity's player does for this game: it starts the build list's
// scene, plays frames with the touches and OnGUI clicks that typed commands ask for, and
// prints what the scene shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace Host
{
    public class Game
    {
        /// <summary>
        /// Starts the player in that scene, or in scene 0 where none is named, and plays its first
        /// frame, so that its OnGUI buttons are drawn. As on a phone, no banner shows before a
        /// script shows it.
        /// </summary>
        public Game(string scene = null)
        {
            if (scene != null && Array.IndexOf(Scenes.BuildList, scene) < 0)
                throw new ArgumentException("no scene " + scene + " in the build list");
            AdMobPlugin.HideBannerView();
            PlayerLoop.Boot(Scenes.BuildList, Scenes.Make, scene);
            PlayerLoop.Frame();
        }

        /// <summary>True once a script has called Application.Quit, or after the quit command.</summary>
        public bool Over { get { return PlayerLoop.Quit || quit; } }

        bool quit;

        /// <summary>Carries out one typed command and gives what is to be printed.</summary>
        public string Command(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0] : "", rest = words.Length > 1 ? words[1].Trim() : "";
            float seconds;
            if (verb == "tap" && rest != "")
            {
                Vector2? point = ScreenPoint(rest);
                if (point == null)
                    return "unknown name: " + rest;
                Tap(point.Value);
            }
            else if (verb == "gui" && rest != "")
            {
                if (!PlayerLoop.Buttons.Contains(rest))
                    return "no OnGUI button: " + rest;
                PlayerLoop.Frame(null, rest);
            }
            else if (verb == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0)
                Wait(seconds);
            else if (verb == "quit")
                quit = true;
            else
                return "unknown command: " + line.Trim();
            return Show();
        }

        /// <summary>One frame in which the screen is touched at that point.</summary>
        public void Tap(Vector2 point)
        {
            PlayerLoop.Frame(point);
        }

        /// <summary>Frames for that many seconds, or until the game quits.</summary>
        public void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / PlayerLoop.FrameTime); i > 0 && !Over; i--)
                PlayerLoop.Frame();
        }

        /// <summary>
        /// The screen centre of the object of that name: a GUITexture's rectangle, or a
        /// collider's centre through the camera. Null where the scene has no such thing.
        /// </summary>
        static Vector2? ScreenPoint(string name)
        {
            GameObject o = GameObject.Find(name);
            if (o == null)
                return null;
            if (o.guiTexture != null)
                return o.guiTexture.pixelInset.center;
            BoxCollider collider = o.GetComponent<BoxCollider>();
            if (collider == null || Camera.main == null)
                return null;
            Vector3 point = Camera.main.WorldToScreenPoint(collider.center);
            return new Vector2(point.x, point.y);
        }

        /// <summary>The stones that lie in pit k0 to k13, read from where they are.</summary>
        public int Stones(int pit)
        {
            BoxCollider box = GameObject.Find("k" + pit).GetComponent<BoxCollider>();
            int count = 0;
            foreach (GameObject o in PlayerLoop.Objects)
            {
                if (o.name.StartsWith("Sphere"))
                {
                    Vector3 p = o.rigidbody.position;
                    if (Math.Abs(p.x - box.center.x) < box.size.x / 2 && Math.Abs(p.z - box.center.z) < box.size.z / 2)
                        count++;
                }
            }
            return count;
        }

        /// <summary>The text of the GUIText of that name.</summary>
        public string Text(string name)
        {
            return GameObject.Find(name).guiText.text;
        }

        /// <summary>What the scene shows: its name, the banner, the OnGUI buttons, the texts and the pits.</summary>
        public string Show()
        {
            if (Over)
                return "the game has quit";
            StringBuilder s = new StringBuilder("scene " + PlayerLoop.LoadedScene + ", banner " + (AdMobPlugin.BannerShown ? "shown" : "hidden") + "\n");
            if (PlayerLoop.Buttons.Count > 0)
                s.Append("buttons: " + string.Join(" | ", PlayerLoop.Buttons) + "\n");
            foreach (GameObject o in PlayerLoop.Objects)
                if (o.guiText != null)
                    s.Append(o.name + ": " + o.guiText.text + "\n");
            if (GameObject.Find("k0") != null)
            {
                List<string> pits = new List<string>();
                for (int pit = 0; pit < 14; pit++)
                    pits.Add("k" + pit + "=" + Stones(pit));
                s.Append("pits: " + string.Join(" ", pits.GetRange(0, 7)) + " | " + string.Join(" ", pits.GetRange(7, 7)) + "\n");
            }
            return s.ToString().TrimEnd('\n');
        }
    }
}
