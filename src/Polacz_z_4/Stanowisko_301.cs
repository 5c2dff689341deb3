/*
 * Switches views at the 301 station and toggles a cdrom animation. While the controller touches a
 * collider tagged pozycja_301, key 3 or 4 enables PostCamera3 or PostCamera4, and key e
 * alternately opens and closes the cdrom. Key 5 during any contact returns to widok 0. A
 * one-second timer counted down in Update keeps one e press from toggling twice.
 */
using UnityEngine;

public class Stanowisko_301 : MonoBehaviour {

    public GameObject tlod2;
    public GameObject tlog2;

    private GameObject menuinfo2;
    private GameObject devinfo2;
    private GameObject insertinfo2;

    private GameObject postcam3;
    private GameObject postcam4;

    private GameObject napis301;

    private GameObject cdrom;

    
    public static int widok;
    /// <summary>
    /// 1 after the cdrom is opened and 0 after it is closed; the e branches alternate on this
    /// value.
    /// </summary>
    public static int otworz;
    public static int start_tim;
    private Rect tlogrect;
    private Rect tlodrect;
    /// <summary>
    /// Cooldown in seconds: set to 1 after each e toggle and counted down to exactly 0 by Update; e
    /// does nothing until it reaches 0.
    /// </summary>
    private float timer;
	// Use this for initialization
	void Start () 
    {
        
        cdrom = GameObject.Find("cdrom");

        napis301 = GameObject.Find("napis301");
        postcam3 = GameObject.Find("PostCamera3");
        postcam4 = GameObject.Find("PostCamera4");
        widok = 0;
        otworz = 0;
        timer = 0f;
        start_tim = 0;
        Screen.lockCursor = false;
        Screen.showCursor = true;
	}
    
    void LateUpdate()
    {
        
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "pozycja_301")
        {
            if (Input.GetKey("3"))
            {
                postcam3.camera.enabled = true;
                // napis301 is hidden in the camera 3 view and shown again in the camera 4 and exit
                // views.
                napis301.active = false;
                postcam4.camera.enabled = false;
                Screen.lockCursor = false;
                Screen.showCursor = true;
                widok = 3;
            }
            else if (Input.GetKey("4"))
            {
                napis301.active = true;
                postcam3.camera.enabled = false;
                postcam4.camera.enabled = true;
                widok = 4;
            }
            else if (Input.GetKey("e") && otworz == 0)
            {
                if (timer == 0)
                {
                    otworzCdrom();
                    otworz = 1;
                    timer = 1;
                }
                
            }
            else if (Input.GetKey("e") && otworz ==1 && timer == 0)
            {
                zamknijCdrom();
                otworz = 0;
                timer = 1;
            }
        }

        // This sits outside the tag check, so 5 works during contact with any collider.
        if (Input.GetKey("5"))
        {
            napis301.active = true;
            postcam3.camera.enabled = false;
            postcam4.camera.enabled = false;
            widok = 0;
        }
    }

    void Update()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            if (timer <= 0)
            {
                // Clamped to 0 because the e branches compare timer == 0.
                timer = 0;
            }
        }
    }

    void otworzCdrom()
    {
        cdrom.animation.Play("cdrom_otworz");
    }

    void zamknijCdrom()
    {
        cdrom.animation.Play("cdrom_zamknij");
    }
}
