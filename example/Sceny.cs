// Builds each scene in code, with the objects that the scripts look up, in the
// state that the scene starts in. Blank placeholders stand for the art.
using UnityEngine;

public static class Sceny
{
    // The inserts that InsertStages names.
    static readonly string[] wkladki = {
        "DA141B_1", "DN011A_1", "DN011B_1", "SA1311_1", "SA1321_1", "SA4011_1", "SN1211_1", "SN3311_1", "SN3411_1", "SN9111_1", "SN9211_1",
        "DA141A_2", "DD231B_2", "DN111A_2", "DN111B_2", "DN121A_2", "SA4022_2", "SN1222_2", "SN3112_2", "SN3212_2", "SN7212_2",
        "DA021A_3", "DA041A_3", "DD121B_3", "DD231A_3", "DM101C_3", "DN101A_3",
        "DN031A_4" };

    // The devices that Opisy lists, seven a row in PostCamera1's view (see README).
    static readonly string[] urzadzenia = {
        "u_rdekadowy", "u_oscds05014a", "u_oscgoldstar", "u_rdekadowy2", "u_genagilent", "u_sa0135", "u_mv562",
        "u_zasilaczstab", "u_zestawmetex", "u_zasilaczstab2", "u_plytka1", "u_plytka2", "u_plytka3", "u_plytka4" };

    // Builds the scene and adds its scripts; returns the player, or null for an unknown scene.
    public static GameObject Wczytaj(string scena)
    {
        // Clears first, so only this scene's objects remain: each new GameObject adds itself to
        // the engine's list.
        Engine.Clear();
        if (scena == "Polacz_z_4") return polacz_z_4();
        if (scena == "SceneC423") return sceneC423();
        return null;
    }

    static GameObject polacz_z_4()
    {
        // Door clips last 1 s; a clip at speed 1 stops in the 33rd frame it is advanced, when its
        // time reaches 1.03125 and passes its length.
        GameObject[] drzwi = { klipy(obiekt("a304"), 1f, "otworz", "zamknij"), klipy(obiekt("a301"), 1f, "otworz_301", "zamknij_301"), klipy(obiekt("a301b"), 1f, "otworz_301b", "zamknij_301b") };
        // A bare object for each door, tagged after it, e.g. a304_drzwi.
        foreach (GameObject o in drzwi) obiekt(o.tag + "_drzwi");
        GameObject postcam1 = klipy(kamera("PostCamera1", false), 1f, urzadzenia);
        // Placed in front of the devices at z 0: a click at (100, 400) casts a ray from (100, 400,
        // -10) along +z that meets u_rdekadowy 9.5 units on, at its box's near face.
        postcam1.transform.localPosition = new Vector3(0f, 0f, -10f);
        GameObject postcam2 = kamera("PostCamera2", false);
        tekst("menuinfo");
        tekst("devinfo");
        tekst("insertinfo");
        pasek("tlod");
        pasek("tlog");
        // Hidden, untagged inserts, reachable by name only.
        foreach (string nazwa in wkladki) new GameObject(nazwa).AddComponent<Renderer>().enabled = false;
        for (int i = 0; i < urzadzenia.Length; i++)
        {
            GameObject urzadzenie = obiekt(urzadzenia[i]);
            // Seven a row, 100 pixels apart: the first seven at y 400, the rest at y 200, so
            // u_zasilaczstab2 (index 9) sits at (300, 200). Boxes 80 wide leave gaps, so a click
            // within 40 pixels of a centre hits that device.
            urzadzenie.transform.localPosition = new Vector3(100f * (i % 7 + 1), i < 7 ? 400f : 200f, 0f);
            urzadzenie.AddComponent<Collider>().size = new Vector3(80f, 80f, 1f);
        }
        obiekt("PaneStart");
        sala301();
        // Scripts are added only after every object exists, since AddComponent sends Awake at
        // once.
        GameObject gracz = new GameObject("Player");

        postcam1.AddComponent<Opisy>();
        postcam2.AddComponent<InsertStages>();
        // The player's audio source, whose played clips the host prints.
        gracz.AddComponent<AudioSource>();
        Drzwi d304 = gracz.AddComponent<Drzwi>();
        d304.drzwiotworz = dzwiek("a304_otworz");
        d304.drzwizamknij = dzwiek("a304_zamknij");
        Drzwi_301 d301 = gracz.AddComponent<Drzwi_301>();
        d301.drzwiotworz = dzwiek("a301_otworz");
        d301.drzwizamknij = dzwiek("a301_zamknij");
        Drzwi_301b d301b = gracz.AddComponent<Drzwi_301b>();
        d301b.drzwiotworz = dzwiek("a301b_otworz");
        d301b.drzwizamknij = dzwiek("a301b_zamknij");
        gracz.AddComponent<LockCursor>();
        gracz.AddComponent<Stanowisko>();
        gracz.AddComponent<Stanowisko_301>();
        return gracz;
    }

    static GameObject sceneC423()
    {
        sala301();
        kamera("PostCamera5", false);
        kamera("PostCamera6", false);
        // The only camera that either scene starts enabled.
        kamera("MainCamera", true);
        tekst("text_gora");
        tekst("text_dol");
        pasek("tlod301");
        pasek("tlog301");
        // cw0 to cw18: nineteen hidden objects.
        for (int i = 0; i <= 18; i++) new GameObject("cw" + i).AddComponent<Renderer>().enabled = false;
        GameObject monitor = new GameObject("monitor");
        GameObject gracz = new GameObject("Player");

        monitor.AddComponent<cwiczenia>();
        gracz.AddComponent<stanowisko_301_proba>();
        return gracz;
    }

    // What both scenes hold of the workstation in room 301, and the floor.
    static void sala301()
    {
        // The drive's clips last 0.5 s, so one at speed 1 stops in its 17th advanced frame.
        klipy(obiekt("cdrom"), 0.5f, "cdrom_otworz", "cdrom_zamknij");
        obiekt("napis301");
        kamera("PostCamera3", false);
        kamera("PostCamera4", false);
        obiekt("pozycja_301");
        // Untagged, which is why the stand command finds the floor by name.
        new GameObject("floor");
    }

    // An object named and tagged alike.
    static GameObject obiekt(string nazwa)
    {
        GameObject o = new GameObject(nazwa);
        o.tag = nazwa;
        return o;
    }

    static GameObject kamera(string nazwa, bool wlaczona)
    {
        GameObject o = obiekt(nazwa);
        o.AddComponent<Camera>().enabled = wlaczona;
        return o;
    }

    static void tekst(string nazwa)
    {
        obiekt(nazwa).AddComponent<GUIText>();
    }

    static void pasek(string nazwa)
    {
        // A strip the screen's full width, 28 pixels high, at its lower left corner: (x:0, y:0,
        // width:800, height:28).
        obiekt(nazwa).AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, Screen.width, 28f);
    }

    static GameObject klipy(GameObject o, float dlugosc, params string[] nazwy)
    {
        Animation animacja = o.AddComponent<Animation>();
        foreach (string nazwa in nazwy) animacja.AddClip(nazwa, dlugosc);
        return o;
    }

    static AudioClip dzwiek(string nazwa)
    {
        // A clip is only a name here; the name is what the host prints.
        return new AudioClip { name = nazwa };
    }
}
