// One test a job of the start, each through a scene as the start builds
// it and runs it, with the rules that the job rests on. The tests share the
// engine's static state, so they stay in this one class and run one at a time.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test gets a fresh instance of this class, but the scene lives in Engine's static list, so
/// each test first loads its own scene through wczytaj or Sceny.Wczytaj.
/// </summary>
public class Laboratorium
{
    /// <summary>
    /// The one writer every host in this class prints to; graj empties it before each batch, so a
    /// test sees only the output of the commands it just sent.
    /// </summary>
    readonly StringWriter wyjscie = new StringWriter();
    /// <summary>
    /// Set by wczytaj; the test that builds its host by hand never assigns it.
    /// </summary>
    Gospodarz gospodarz;

    /// <summary>
    /// Loads the named scene and puts a new host in front of it, printing to wyjscie.
    /// </summary>
    void wczytaj(string scena)
    {
        gospodarz = new Gospodarz(Sceny.Wczytaj(scena), wyjscie);
    }

    // Runs the commands as the start does, and returns what they printed.
    string graj(params string[] polecenia)
    {
        // Without this clear, text from earlier batches would remain, and the DoesNotContain
        // checks would fail on old lines.
        wyjscie.GetStringBuilder().Clear();
        foreach (string polecenie in polecenia) gospodarz.Polecenie(polecenie);
        return wyjscie.ToString();
    }

    // The CD-ROM opens on e, ignores an e within the second, then closes on the next.
    void cdrom_otwiera_sie_i_zamyka()
    {
        // The two presses follow with no wait between them, so the second e comes within the first
        // second and must not close the drive.
        string s = graj("press e", "press e");
        Assert.Contains("cdrom animation cdrom_otworz started", s);
        Assert.DoesNotContain("cdrom_zamknij", s);
        // After one second has passed, the next e closes it. Callers must first stand at a post
        // whose e key drives the CD-ROM.
        Assert.Contains("cdrom animation cdrom_zamknij started", graj("wait 1", "press e"));
    }

    static int widoczneWkladki()
    {
        // Counts every scene object with an enabled renderer, not only inserts, so the counts
        // asserted below hold only while no other renderer in the scene is on.
        return Engine.objects.Count(o => o.renderer != null && o.renderer.enabled);
    }

    /// <summary>
    /// Runs once for each door, with that door's opening and closing clip names.
    /// </summary>
    [Theory]
    [InlineData("a304", "otworz", "zamknij")]
    [InlineData("a301", "otworz_301", "zamknij_301")]
    [InlineData("a301b", "otworz_301b", "zamknij_301b")]
    public void Drzwi_otwieraja_sie_i_zamykaja_po_pieciu_sekundach(string drzwi, string otworz, string zamknij)
    {
        wczytaj("Polacz_z_4");
        // Stepping onto the door opens it, and stepping off onto the floor starts the countdown to
        // closing.
        string s = graj("stand " + drzwi + "_drzwi", "stand floor");
        Assert.Contains(drzwi + " animation " + otworz + " started", s);
        Assert.Contains("Player plays " + drzwi + "_otworz", s);
        Assert.DoesNotContain("zamknij", graj("wait 4.9"));
        // 4.9 + 0.1 brings the total to exactly 5 seconds, and that is when the door must close.
        s = graj("wait 0.1");
        Assert.Contains(drzwi + " animation " + zamknij + " started", s);
        Assert.Contains("Player plays " + drzwi + "_zamknij", s);
    }

    [Fact]
    public void LockCursor_odblokowuje_kursor_na_starcie()
    {
        GameObject gracz = Sceny.Wczytaj("Polacz_z_4");
        gracz.GetComponent<Stanowisko_301>().enabled = false; // which unlocks it too
        // The lock is set only after the scene is loaded, so it can be cleared only by building
        // the host.
        Screen.lockCursor = true;
        new Gospodarz(gracz, wyjscie);
        Assert.False(Screen.lockCursor);
    }

    [Fact]
    public void Stanowisko_wlacza_widok_stanowiska_i_wkladek()
    {
        wczytaj("Polacz_z_4");
        string s = graj("stand PaneStart", "press 1");
        Assert.Contains("PostCamera1 camera on", s);
        Assert.Contains("tlod shown", s);
        Assert.Contains("devinfo shown", s);
        Assert.Contains("menuinfo shown", s);
        Assert.True(Screen.showCursor);
        Rect tlog = GameObject.FindWithTag("tlog").guiTexture.pixelInset;
        // The texture's top edge must meet the top of the screen: with the default height of 600,
        // y + height must be 600.
        Assert.Equal(Screen.height, tlog.y + tlog.height);

        s = graj("press q");
        foreach (string zmiana in new[] { "PostCamera1 camera off", "tlod hidden", "tlog hidden", "devinfo hidden", "menuinfo hidden", "cursor hidden" }) Assert.Contains(zmiana, s);

        s = graj("press 2");
        Assert.Contains("PostCamera2 camera on", s);
        Assert.Contains("insertinfo shown \"Wybierz ćwiczenie\"", s);
    }

    [Fact]
    public void Opisy_pokazuja_urzadzenie_i_wracaja()
    {
        wczytaj("Polacz_z_4");
        graj("stand PaneStart", "press 1");
        // A click at (10, 10) hits no device, so nothing is printed.
        Assert.Equal("", graj("click 10 10"));

        // The second click comes while the camera's move is still running, and the checks below
        // show it neither starts a move back nor switches the text.
        string s = graj("click 100 400", "press w", "click 200 400");
        Assert.Contains("devinfo now \"Opornik dekadowy DC OD-1-D6c\"", s);
        Assert.Contains("PostCamera1 animation u_rdekadowy started", s);
        Assert.DoesNotContain("backwards", s);
        Assert.DoesNotContain("Oscyloskop", s);

        // After a second, w plays the same clip in reverse and puts back the default prompt.
        s = graj("wait 1", "press w");
        Assert.Contains("PostCamera1 animation u_rdekadowy started backwards", s);
        Assert.Contains("devinfo now \"Kliknij na urządzenie by uzyskać więcej informacji.\"", s);

        s = graj("wait 1", "press 2");
        Assert.Contains("PostCamera2 camera on", s);
        Assert.Contains("insertinfo shown", s);
    }

    [Fact]
    public void InsertStages_pokazuja_wkladki_cwiczen_po_kolei()
    {
        wczytaj("Polacz_z_4");
        graj("stand PaneStart", "press 2");
        // Up shows the first exercise's insert at the origin, and it is the only one visible.
        string s = graj("press up");
        Assert.Contains("DA021A_3 shown at (0, 0, 0)", s);
        Assert.Contains("insertinfo now \"1. Stabilizacja", s);
        Assert.Equal(1, widoczneWkladki());

        s = graj("press s");
        Assert.Contains("DA141B_1 shown at (-0.0545, 0, 0)", s);
        Assert.Contains("insertinfo now \"12. Przetworniki", s);
        Assert.Equal(5, widoczneWkladki());
        // w from stage 12 wraps to stage 1, and down from stage 1 wraps back to 12.
        Assert.Contains("insertinfo now \"1. ", graj("press w"));
        Assert.Contains("insertinfo now \"12. ", graj("press down"));

        Assert.Contains("PostCamera1 camera on", graj("press 1"));
        graj("press 2");
        // After switching 1 then 2, q turns off the camera that is currently active.
        s = graj("press q");
        Assert.Contains("PostCamera2 camera off", s);
        Assert.Contains("tlog hidden", s);
    }

    [Fact]
    public void Stanowisko_301_przelacza_kamery_i_cdrom()
    {
        wczytaj("Polacz_z_4");
        graj("stand pozycja_301");
        string s = graj("press 3");
        Assert.Contains("PostCamera3 camera on", s);
        Assert.Contains("napis301 deactivated", s);
        s = graj("press 4");
        Assert.Contains("PostCamera4 camera on", s);
        Assert.Contains("napis301 activated", s);

        cdrom_otwiera_sie_i_zamyka();
        Assert.Contains("PostCamera4 camera off", graj("press 5"));
    }

    [Fact]
    public void stanowisko_301_proba_pokazuje_hud_kamery_i_cdrom()
    {
        wczytaj("SceneC423");
        string s = graj("stand pozycja_301");
        Assert.Contains("tlog301 shown", s);
        Assert.Contains("text_gora shown \"Sala 301A\"", s);
        s = graj("stand floor");
        Assert.Contains("tlog301 hidden", s);
        Assert.Contains("text_gora hidden", s);

        graj("stand pozycja_301");
        // Each of cameras 3–6 turns on with its own digit and off with q.
        for (int i = 3; i <= 6; i++)
        {
            Assert.Contains("PostCamera" + i + " camera on", graj("press " + i));
            Assert.Contains("PostCamera" + i + " camera off", graj("press q"));
        }

        cdrom_otwiera_sie_i_zamyka();
    }

    [Fact]
    public void cwiczenia_pokazuja_instrukcje_na_monitorze()
    {
        wczytaj("SceneC423");
        graj("stand pozycja_301", "press 3");
        // Before e has shown any instruction, w does nothing.
        Assert.Equal("", graj("press w"));

        string s = graj("press e", "press e");
        Assert.Contains("cw0 shown", s);
        Assert.DoesNotContain("cw0 hidden", s);
        s = graj("press w");
        Assert.Contains("cw1 shown", s);
        Assert.Contains("text_gora now \"Laboratorium 1 - część 1\"", s);
        // Down from cw1 wraps to the last sheet, cw18.
        Assert.Contains("cw18 shown", graj("press down"));
        Assert.Contains("cw1 shown", graj("press up"));
        Assert.Contains("cw1 hidden", graj("wait 1", "press e"));

        // Switching from camera 4, 5 or 6 back to 3 turns the previous one off in the same step.
        for (int i = 4; i <= 6; i++)
        {
            Assert.Contains("PostCamera" + i + " camera on", graj("press " + i));
            s = graj("press 3");
            Assert.Contains("PostCamera3 camera on", s);
            Assert.Contains("PostCamera" + i + " camera off", s);
        }
        Assert.Contains("PostCamera3 camera off", graj("press q"));
        // Leaving the post with q gives the view back to the main camera.
        Assert.True(GameObject.Find("MainCamera").camera.enabled);
    }

    [Fact]
    public void Nieznane_polecenie_jest_pomijane()
    {
        wczytaj("SceneC423");
        // An unknown word is reported once, on its own line, and nothing else happens.
        Assert.Equal("unknown command: jump\n", graj("jump"));
    }
}
