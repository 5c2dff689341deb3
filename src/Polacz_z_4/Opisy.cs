/*
 * Handles the close-up station view while Stanowisko.widok is 1. A left-click raycast from
 * PostCamera1 picks a tagged device, shows its description in the devinfo text and plays a camera
 * animation named after that tag to move toward it. W plays that animation backwards to return, 2
 * switches to the PostCamera2 insert view and q leaves the station. znacznik holds the last picked
 * tag and wybrane links the steps: wybieraj sets the flag, wracaj clears it, and clicks select
 * nothing while it is set.
 */
using UnityEngine;


public class Opisy : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; its Animation component holds one clip per device tag, which
    /// wybieraj and wracaj play by name.
    /// </summary>
    private GameObject PostCam1;
    /// <summary>
    /// Reused for the result of each click raycast.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Tag of the last picked device, which is also the name of its camera animation clip; empty
    /// until the first pick.
    /// </summary>
    private string znacznik;
    /// <summary>
    /// True from a pick until wracaj starts the return animation; while true, further clicks select
    /// nothing.
    /// </summary>
    private bool wybrane;

    void Start()
    {
        
        PostCam1 = GameObject.Find("PostCamera1");
        znacznik = string.Empty;
        wybrane = false;
    }

    /// <summary>
    /// Acts only when the static Stanowisko.widok is 1, which Stanowisko sets on entering this
    /// view; this method sets it to 0 or 2 when leaving.
    /// </summary>
    void LateUpdate()
    {
        if (Stanowisko.widok == 1)
        {

            // GetMouseButton is true on every frame the button is held, so the raycast repeats,
            // but wybrane blocks any pick after the first.
            if (Input.GetMouseButton(0))
            {
                Ray ray = PostCam1.camera.ScreenPointToRay(Input.mousePosition);
                // Only colliders within 100 units of the camera can be picked.
                float dist = 100.0f;
                if (Physics.Raycast(ray, out hit, dist))
                {
                    if (!(wybrane))
                    {
                        
                        // Each tag maps to a fixed description string; any other tag leaves the
                        // text and the selection unchanged.
                        switch (hit.collider.gameObject.tag)
                            {
                            case "u_rdekadowy":
                                GameObject.FindWithTag("devinfo").guiText.text = "Opornik dekadowy DC OD-1-D6c";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_oscds05014a":
                                GameObject.FindWithTag("devinfo").guiText.text = "Oscyloskop Agilent DS05014a";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_oscgoldstar":
                                GameObject.FindWithTag("devinfo").guiText.text = "Oscyloskop OS-5020P";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_rdekadowy2":
                                GameObject.FindWithTag("devinfo").guiText.text = "Rezystor dekadowy";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_genagilent":
                                GameObject.FindWithTag("devinfo").guiText.text = "Generator Agilent";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_sa0135":
                                GameObject.FindWithTag("devinfo").guiText.text = "SA 0135";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_mv562":
                                GameObject.FindWithTag("devinfo").guiText.text = "Multimetr cyfrowy V562";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_zasilaczstab":
                                GameObject.FindWithTag("devinfo").guiText.text = "Zasilacz stabilizujacy";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_zestawmetex":
                                GameObject.FindWithTag("devinfo").guiText.text = "Zestaw pomiarowy Metex";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_zasilaczstab2":
                                GameObject.FindWithTag("devinfo").guiText.text = "Zasilacz stabilizowany Unitra";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_plytka1":
                                GameObject.FindWithTag("devinfo").guiText.text = "Plytka1";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_plytka2":
                                GameObject.FindWithTag("devinfo").guiText.text = "Plytka2";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_plytka3":
                                GameObject.FindWithTag("devinfo").guiText.text = "Plytka3";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;

                            case "u_plytka4":
                                GameObject.FindWithTag("devinfo").guiText.text = "Plytka4";
                                znacznik = hit.collider.gameObject.tag;
                                wybieraj(znacznik);
                                break;
                    }
                    }
                }
            }

            // q leaves the station view: it turns off the camera, both GUI bar textures, the
            // cursor and the texts, and sets widok to 0.
            if (Input.GetKeyDown("q"))
            {
                // A forward move toward a device that is still playing blocks q; once the clip has
                // stopped, q goes through.
                if ((!PostCam1.camera.animation.IsPlaying(znacznik)) || ((PostCam1.camera.animation.IsPlaying(znacznik) && znacznik != string.Empty && PostCam1.camera.animation[znacznik].time < 0) ))
                {
                    GameObject.Find("PostCamera1").camera.enabled = false;
                    GameObject.FindWithTag("tlog").guiTexture.enabled = false;
                    GameObject.FindWithTag("tlod").guiTexture.enabled = false;
                    Screen.showCursor = false;
                    GameObject.FindWithTag("devinfo").guiText.enabled = false;
                    GameObject.FindWithTag("menuinfo").guiText.enabled = false;
                    Stanowisko.widok =0;
                }
            }

            // 2 switches to the insert view and sets widok to 2, so this script does nothing until
            // widok is 1 again.
            if (Input.GetKeyDown("2"))
            {
                // The && short-circuits, so the clip is only indexed when znacznik is non-empty;
                // it is stopped only when its time is below zero.
                if (znacznik != string.Empty && PostCam1.camera.animation[znacznik].time < 0)
                {
                    PostCam1.animation.Stop(znacznik);
                }
                PostCam1.camera.enabled = false;
                GameObject.Find("PostCamera2").camera.enabled = true;
                GameObject.FindWithTag("devinfo").guiText.enabled = false;
                GameObject.FindWithTag("insertinfo").guiText.enabled = true;
                GameObject.FindWithTag("menuinfo").guiText.text = "w/strzałka w g. - następne ćwiczenie | s/strzałka w d. - poprzednie ćwiczenie | 1 - widok stanowiska | q - wyjdź";
                Screen.showCursor = false;
                Stanowisko.widok = 2;
            }
            // w returns only while a device is picked; wracaj also waits for the forward animation
            // to finish.
            if (Input.GetKeyDown("w"))
            {
                if (wybrane)
                {
                    wracaj(znacznik);
                }
            }
        }
    }

    /// <summary>
    /// Plays the clip named after the tag forward from its start (speed 1, time 0) and marks a
    /// device as selected. For example, clicking u_oscgoldstar plays the clip u_oscgoldstar.
    /// </summary>
    private void wybieraj(string nazwa)
    {
        PostCam1.camera.animation[nazwa].speed = 1f;
        PostCam1.camera.animation[nazwa].time = 0f;
        PostCam1.camera.animation.Play(nazwa);
        wybrane = true;
    }

    /// <summary>
    /// Plays the same clip in reverse: with speed -1 and time starting at its length, time runs
    /// down toward 0, so the camera retraces the forward move. It then restores the hint text and
    /// clears wybrane.
    /// </summary>
    private void wracaj(string nazwa)
    {
        // Ignored while the clip still plays, so a w press during the forward move does nothing
        // and wybrane stays true.
        if (!PostCam1.camera.animation.IsPlaying(nazwa))
        {
            // If any of these steps throws, the exception is swallowed, the hint text is not
            // restored and wybrane stays true.
            try
            {
                PostCam1.camera.animation[nazwa].speed = -1f;
                PostCam1.camera.animation[nazwa].time = PostCam1.camera.animation[nazwa].length;
                PostCam1.camera.animation.Play(nazwa);
                GameObject.FindWithTag("devinfo").guiText.text = "Kliknij na urządzenie by uzyskać więcej informacji.";
                wybrane = false;
            }
            catch
            {
            }
        }
    }
}
