/*
 * Sets up the lab station scene and lets the player enter it. Start hides the info texts, the two
 * GUI bar textures and a list of named scene objects, and sizes the bars. When the controller
 * touches the collider tagged PaneStart while widok is 0, pressing 1 or 2 enables PostCamera1 or
 * PostCamera2, shows the matching menu text and sets widok, which Opisy reads to drive the device
 * view.
 */
using UnityEngine;

public class Stanowisko : MonoBehaviour
{ 
    public GameObject tlod;
    public GameObject tlog;

    private GameObject menuinfo;
    private GameObject devinfo;
    private GameObject insertinfo;

    private GameObject postcam1;
    private GameObject postcam2;

    /// <summary>
    /// Current view shared across scripts: 0 walking, 1 station view on PostCamera1, 2 insert view
    /// on PostCamera2. Being static, it holds one value seen by every instance and by Opisy.
    /// </summary>
    public static int widok;
    private Rect tlogrect;
    private Rect tlodrect;
    
    void Start()
    {
        postcam1 = GameObject.Find("PostCamera1");
        postcam2 = GameObject.Find("PostCamera2");
        menuinfo = GameObject.FindWithTag("menuinfo");
        devinfo = GameObject.FindWithTag("devinfo");
        devinfo.guiText.text = "Kliknij na urządźenieby uzyskać wiecej informacji.";
        insertinfo = GameObject.FindWithTag("insertinfo");
        insertinfo.guiText.text = "Wybierz ćwiczenie";

        menuinfo.guiText.enabled = false;
        devinfo.guiText.enabled = false;
        insertinfo.guiText.enabled = false;

        widok = 0;

        // This value is lost when tlodrect is rebuilt from the pixel inset below.
        tlodrect.y = -(float)Screen.height / 2;
        

        tlod = GameObject.FindWithTag("tlod");
        
        tlog = GameObject.FindWithTag("tlog");
        tlog.guiTexture.enabled = false;
        tlod.guiTexture.enabled = false;
        // Both rects start from each texture's current pixel inset, then get x 0 and fixed
        // heights: 42 for the top bar, 28 for the bottom bar at y 0.
        tlogrect = new Rect(tlog.guiTexture.pixelInset.x, tlog.guiTexture.pixelInset.y ,tlog.guiTexture.pixelInset.width,tlog.guiTexture.pixelInset.height);
        tlodrect = new Rect(tlod.guiTexture.pixelInset.x, tlod.guiTexture.pixelInset.y, tlod.guiTexture.pixelInset.width, tlod.guiTexture.pixelInset.height);
        tlogrect.x = 0f;
        // y is computed before the height becomes 42, so it uses the old inset height; LateUpdate
        // recomputes it with 42 on every frame.
        tlogrect.y = Screen.height - tlogrect.height;
        tlogrect.height = 42;
        tlodrect.x = 0f;
        tlodrect.y = 0f;
        tlodrect.height = 28;
        // Both textures get tlodrect here; tlog receives tlogrect from LateUpdate.
        tlog.guiTexture.pixelInset = tlodrect;
        tlod.guiTexture.pixelInset = tlodrect;

        // These scene objects are looked up by name and all start with their renderers hidden.
        GameObject.Find("DA141B_1").renderer.enabled = false;
        GameObject.Find("DN011A_1").renderer.enabled = false;
        GameObject.Find("DN011B_1").renderer.enabled = false;
        GameObject.Find("SA1311_1").renderer.enabled = false;
        GameObject.Find("SA1321_1").renderer.enabled = false;
        GameObject.Find("SN1211_1").renderer.enabled = false;
        GameObject.Find("SA4011_1").renderer.enabled = false;
        GameObject.Find("SN3311_1").renderer.enabled = false;
        GameObject.Find("SN3411_1").renderer.enabled = false;
        GameObject.Find("SN9211_1").renderer.enabled = false;

        GameObject.Find("DA141A_2").renderer.enabled = false;
        GameObject.Find("DD231B_2").renderer.enabled = false;
        GameObject.Find("DN111A_2").renderer.enabled = false;
        GameObject.Find("DN111B_2").renderer.enabled = false;
        GameObject.Find("SA4022_2").renderer.enabled = false;
        GameObject.Find("SN1222_2").renderer.enabled = false;
        GameObject.Find("SN3112_2").renderer.enabled = false;
        GameObject.Find("SN3212_2").renderer.enabled = false;
        GameObject.Find("SN7212_2").renderer.enabled = false;

        GameObject.Find("DA021A_3").renderer.enabled = false;
        GameObject.Find("DA041A_3").renderer.enabled = false;
        GameObject.Find("DD231A_3").renderer.enabled = false;
        GameObject.Find("DM101C_3").renderer.enabled = false;
        GameObject.Find("DN101A_3").renderer.enabled = false;

        GameObject.Find("DN031A_4").renderer.enabled = false;
    }
    
    /// <summary>
    /// Keeps the top bar at the top edge and follows resolution changes; for example, on a
    /// 768-pixel-high screen y = 768 - 42 = 726.
    /// </summary>
    void LateUpdate()
    {
        tlogrect.y = Screen.height - tlogrect.height;
        tlog.guiTexture.pixelInset = tlogrect;
    }

    /// <summary>
    /// Runs for each controller contact; only the PaneStart collider while walking (widok 0) can
    /// switch views.
    /// </summary>
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "PaneStart" && widok == 0)
        {
            // 1 is checked with GetKey, so holding it during contact works, while 2 uses
            // GetKeyDown and must be pressed in a frame with contact. The 1 branch shows the
            // cursor for clicking devices in Opisy; the 2 branch leaves devinfo hidden and shows
            // insertinfo.
            if (Input.GetKey("1"))
            {
                postcam1.camera.enabled = true;
                postcam2.camera.enabled = false;
                tlod.guiTexture.enabled = true;
                tlog.guiTexture.enabled = true;
                devinfo.guiText.enabled = true;
                menuinfo.guiText.enabled = true;
                menuinfo.guiText.text = "w - wroc | 2 - widok wkladek| q - wyjdz";
                Screen.lockCursor = false;
                Screen.showCursor = true;
                widok = 1;
            }
            else if (Input.GetKeyDown("2"))
            {
                postcam1.camera.enabled = false;
                postcam2.camera.enabled = true;
                tlog.guiTexture.enabled = true;
                tlod.guiTexture.enabled = true;
                menuinfo.guiText.enabled = true;
                menuinfo.guiText.text = "w/strzalka w g. - nastepnecwiczenie | s/strzalka w d. - poprzednie cwiczenie| 1 - widok stanowiska | q - wyjdz";
                insertinfo.guiText.enabled = true;
                widok = 2;
            }
        }
    }
}
