// The host's part: runs the scene's frames at a fixed frame time from typed
// commands, and prints each change that a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Gospodarz
{
    /// <summary>
    /// Seconds a frame: 32 a second. A power of two, so frame count times it is exact; frame 3 is
    /// stamped 0.09375, printed 0.09.
    /// </summary>
    public const float Klatka = 1f / 32f;

    static readonly string[] bezKlawiszy = new string[0];

    readonly GameObject gracz;
    readonly TextWriter wyjscie;
    readonly Dictionary<string, KeyValuePair<bool, string>> stany = new Dictionary<string, KeyValuePair<bool, string>>();
    /// <summary>
    /// What the player stands on; every frame the player's scripts are told they touch it. Only the
    /// constructor and the stand command set it.
    /// </summary>
    GameObject dotykany;
    /// <summary>
    /// Frames run so far; a frame is stamped with the count before it, so the first one prints at
    /// 0.00.
    /// </summary>
    int klatki;

    // Runs the scene's first frame: what it shows is where the changes count from.
    public Gospodarz(GameObject gracz, TextWriter wyjscie)
    {
        this.gracz = gracz;
        this.wyjscie = wyjscie;
        dotykany = GameObject.Find("floor");
        klatka(bezKlawiszy, false, new Vector3());
    }

    public void Polecenie(string linia)
    {
        // A null separator list splits on any whitespace; dropping empty entries allows runs of
        // spaces.
        string[] slowa = linia.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        GameObject cel = null;
        float x = 0f, y = 0f;
        if (slowa.Length == 0) return;
        // The floor is untagged, so it is found by name and anything else by tag; a word that
        // matches no active object falls through to unknown command.
        if (slowa[0] == "stand" && slowa.Length == 2 && (cel = slowa[1] == "floor" ? GameObject.Find("floor") : GameObject.FindWithTag(slowa[1])) != null)
        {
            dotykany = cel;
            klatka(bezKlawiszy, false, new Vector3());
        }
        else if (slowa[0] == "press" && slowa.Length > 1)
        {
            // The remaining words are key names held down for this one frame.
            klatka(new ArraySegment<string>(slowa, 1, slowa.Length - 1), false, new Vector3());
        }
        else if (slowa[0] == "click" && slowa.Length == 3 && liczba(slowa[1], out x) && liczba(slowa[2], out y))
        {
            klatka(bezKlawiszy, true, new Vector3(x, y, 0f));
        }
        else if (slowa[0] == "wait" && slowa.Length == 2 && liczba(slowa[1], out x) && x >= 0f)
        {
            // Seconds become whole frames: wait 1 runs 32, and wait 0.01 (0.32 frames) runs none.
            for (int i = (int)Math.Round(x / Klatka); i > 0; i--) klatka(bezKlawiszy, false, new Vector3());
        }
        else
        {
            wyjscie.WriteLine("unknown command: " + linia);
        }
    }

    static bool liczba(string slowo, out float wartosc)
    {
        // Invariant culture keeps a dot as the decimal point on any locale.
        return float.TryParse(slowo, NumberStyles.Float, CultureInfo.InvariantCulture, out wartosc);
    }

    void klatka(ICollection<string> klawisze, bool mysz, Vector3 punkt)
    {
        Engine.Frame(Klatka, klawisze, mysz, punkt, gracz, dotykany);
        string czas = (klatki++ * Klatka).ToString("0.00", CultureInfo.InvariantCulture);
        // Inactive objects are read too, so their activation and deactivation are reported.
        foreach (GameObject o in Engine.objects)
        {
            string n = o.name;
            stan(czas, n, o.active, "", n + " activated", n + " deactivated", null);
            // A move while hidden is recorded silently and appears in the next shown at.
            if (o.renderer != null) stan(czas, n + " renderer", o.renderer.enabled, o.transform.localPosition.ToString(), n + " shown at ", n + " hidden", n + " moved to ");
            if (o.camera != null) stan(czas, n + " camera", o.camera.enabled, "", n + " camera on", n + " camera off", null);
            if (o.guiText != null) stan(czas, n + " text", o.guiText.enabled, "\"" + o.guiText.text.Replace("\n", "\\n") + "\"", n + " shown ", n + " hidden", n + " now ");
            if (o.guiTexture != null) stan(czas, n + " bar", o.guiTexture.enabled, o.guiTexture.pixelInset.ToString(), n + " shown at ", n + " hidden", n + " moved to ");
            if (o.animation != null)
            {
                foreach (AnimationState a in o.animation)
                {
                    string animacja = n + " animation " + a.name;
                    stan(czas, animacja, a.enabled, "", animacja + (a.speed < 0f ? " started backwards" : " started"), animacja + " ended", null);
                }
            }
            if (o.audio != null)
            {
                // Each clip played is printed once, then the list is emptied.
                foreach (AudioClip dzwiek in o.audio.played) wyjscie.WriteLine(czas + " " + n + " plays " + dzwiek.name);
                o.audio.played.Clear();
            }
        }
        stan(czas, "cursor lock", Screen.lockCursor, "", "cursor locked", "cursor unlocked", null);
        stan(czas, "cursor", Screen.showCursor, "", "cursor shown", "cursor hidden", null);
    }

    // Keeps what a player sees of one thing, on or off with a value, and prints
    // how it changed: turned on (with the value), turned off, or a new value while on.
    void stan(string czas, string klucz, bool wlaczony, string wartosc, string gdyWlaczony, string gdyWylaczony, string gdyZmieniony)
    {
        KeyValuePair<bool, string> byl;
        bool znany = stany.TryGetValue(klucz, out byl);
        stany[klucz] = new KeyValuePair<bool, string>(wlaczony, wartosc);
        // A key's first sighting prints nothing, giving the baseline. Off to on prints the on text
        // with the value, on to off the off text, and a new value while on the changed text;
        // changes while off print nothing. Keys whose value is always empty pass null as the
        // changed text and never reach it.
        string opis = !znany ? null
            : wlaczony && !byl.Key ? gdyWlaczony + wartosc
            : !wlaczony && byl.Key ? gdyWylaczony
            : wlaczony && wartosc != byl.Value ? gdyZmieniony + wartosc
            : null;
        if (opis != null) wyjscie.WriteLine(czas + " " + opis);
    }
}
