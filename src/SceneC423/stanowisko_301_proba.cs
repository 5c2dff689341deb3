/*
 * Runs the room 301A workstation interaction. Start looks up tagged scene objects, hides the two
 * GUI background strips and both GUI texts, and resets the shared static state. While the
 * character controller touches an object tagged pozycja_301 and widok is 0,
 * OnControllerColliderHit shows the strips and help texts. It then reads held keys, switching
 * among four post cameras and setting widok, or playing the CD-ROM open and close animations on E.
 * Update counts timer down so E toggles at most once per second, and LateUpdate re-pins the top
 * strip every frame.
 */
using UnityEngine;

public class stanowisko_301_proba : MonoBehaviour {
	

	public GameObject tlod301;
	public GameObject tlog301;
	
	GameObject text_gora;
	GameObject text_dol;
	GameObject postcam3;
	GameObject postcam4;
	GameObject postcam5;
	GameObject postcam6;
	GameObject napis301;
	GameObject cdrom;
	
	/// <summary>
	/// Seconds left before E may toggle the CD-ROM again; the equality tests against 0.0f work
	/// because Update clamps it to exactly 0.
	/// </summary>
	float timer;
	/// <summary>
	/// 0 means no view is chosen. The collision handler acts only while it is 0, so once a key sets
	/// it to 3 or 4, later hits are ignored here.
	/// </summary>
	public static int widok;
	public static int monitor;
	public static int otwarty_cdrom;
	public static int start_tim;
	
	Rect tlog301rect;
	Rect tlod301rect;
	// Use this for initialization
	void Start () {
		
	cdrom = GameObject.FindWithTag("cdrom");
	
	napis301 = GameObject.FindWithTag("napis301");

	postcam3 = GameObject.FindWithTag ("PostCamera3");
	postcam4 = GameObject.FindWithTag ("PostCamera4");
	postcam5 = GameObject.FindWithTag ("PostCamera5");
	postcam6 = GameObject.FindWithTag ("PostCamera6");
	text_gora = GameObject.FindWithTag ("text_gora");
	text_dol = GameObject.FindWithTag ("text_dol");

	text_gora.guiText.enabled = false;
	text_dol.guiText.enabled = false;
	
	text_gora.guiText.text = "Sala 301A.";
	
	text_dol.guiText.text = "E - CDROM | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura | 6 - myszka";
	
	
	widok = 0;
	
	otwarty_cdrom = 0;

	timer = 0.0f;
	
	start_tim = 0;
	
	monitor = 0;
	//tło 
	tlod301rect.y = -Screen.height*0.5f;

	tlod301 = GameObject.FindWithTag("tlod301");
	tlog301 = GameObject.FindWithTag("tlog301");

	tlog301.guiTexture.enabled = false;
	tlod301.guiTexture.enabled = false;
	tlog301rect = new Rect(tlog301.guiTexture.pixelInset.x, 
            tlog301.guiTexture.pixelInset.y, 
            tlog301.guiTexture.pixelInset.width, 
            tlog301.guiTexture.pixelInset.height);	
	
	tlod301rect = new Rect(tlod301.guiTexture.pixelInset.x, 
            tlod301.guiTexture.pixelInset.y, 
            tlod301.guiTexture.pixelInset.width, 
            tlod301.guiTexture.pixelInset.height);

	tlog301rect.x = 0;
	tlog301rect.y = Screen.height-tlog301rect.height;
	// Height is forced to 28 pixels only after y was computed from the texture's own height.
	// LateUpdate recomputes y from this 28.
	tlog301rect.height = 28;
	
	tlod301rect.x = 0;
	tlod301rect.y = 0;
	tlod301rect.height = 28;
	
	tlog301.guiTexture.pixelInset = tlod301rect;
	tlod301.guiTexture.pixelInset = tlod301rect;
	
	}
	
	 	void LateUpdate(){                       
        	
			// With Screen.height 768, y becomes 740, so the 28-pixel strip stays at the top edge
			// even after the window is resized.
			tlog301rect.y = Screen.height-tlog301rect.height;
			tlog301.guiTexture.pixelInset=tlog301rect;
			
	}
	
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		
		// This runs on each controller collision, so keys are sampled only while pushing against
		// the target, and held keys count rather than single presses.
		if (hit.gameObject.tag == "pozycja_301" && widok == 0) {
			tlod301.guiTexture.enabled = true;
			tlog301.guiTexture.enabled = true;
			text_dol.guiText.enabled = true;
			text_gora.guiText.enabled = true;
			
			text_gora.guiText.text = "Sala 301A";
			
			text_dol.guiText.text = "E - CDROM | 3 - cwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura | 6 - myszka";
		
				if(Input.GetKey("3"))
				{
				text_gora.guiText.text = "Programowanie w C++ - Ćwiczenia laboratoryjne";
				
				text_dol.guiText.text = "q - wyjście | e - wł/wył monitor | w/strzałka w górę - następne ćwiczenie | s/strzałka w dół - poprzednie ćwiczenie | 4 - widok sali | 5 - klawiatura | 6 - myszka";
				postcam3.camera.enabled = true;
				napis301.active = false;
				
				postcam4.camera.enabled = false;
				
				Screen.lockCursor = false;
				Screen.showCursor = true;
				
				widok = 3;
				}
				else if(Input.GetKey("4"))
				{
			
				text_gora.guiText.text = "Widok sali 301A.";
				
				text_dol.guiText.text = "q - powrót | 3 - ćwiczenia laboratoryjne | 5 - klawiatura | 6 - myszka";
				napis301.active = true;
				postcam3.camera.enabled = false;
				postcam4.camera.enabled = true;
				postcam5.camera.enabled = false;
				postcam6.camera.enabled = false;
				
				widok = 4;
				}
				
				// Not chained to the 3/4 test, so if 5 is held together with 3 or 4, this camera
				// and widok 4 are the ones left in effect.
				if(Input.GetKey("5"))
				{
				
				text_gora.guiText.text = "Klawiatura.";
				
				text_dol.guiText.text = "q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 6 - myszka";
				
				postcam3.camera.enabled = false;
				postcam4.camera.enabled = false;
				postcam5.camera.enabled = true;
				postcam6.camera.enabled = false;
				
				widok = 4;
				}
				if(Input.GetKey("6"))
				{
				
				text_gora.guiText.text = "Myszka.";
				
				text_dol.guiText.text = "q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura";
				
				postcam3.camera.enabled = false;
				postcam4.camera.enabled = false;
				postcam5.camera.enabled = false;
				postcam6.camera.enabled = true;
				
				widok = 4;
				}
				else if(Input.GetKey("e") && otwarty_cdrom == 0)
				{
					// Opening waits until the timer has fully run down, then sets a 1-second
					// lockout.
					if(timer == 0.0f)
					{
					cdrom.animation.Play("cdrom_otworz");
					
					otwarty_cdrom = 1;
					timer = 1.0f;
					}
				}
				else if(Input.GetKey("e") && otwarty_cdrom == 1 && timer == 0.0f)
				{
				cdrom.animation.Play("cdrom_zamknij");
				
				otwarty_cdrom = 0;
				timer = 1.0f;
				}
				
		}
		else if (hit.gameObject.tag != "pozycja_301" && widok == 0) {
			tlod301.guiTexture.enabled = false;
			tlog301.guiTexture.enabled = false;
			
			text_dol.guiText.enabled = false;
			text_gora.guiText.enabled = false;
			
			text_gora.guiText.text = "Sala 301A";
			
			text_dol.guiText.text = "E - CDROM | 3 - cwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura | 6 - myszka";
			
			napis301.active = true;
			postcam3.camera.enabled = false;
			postcam4.camera.enabled = false;
			
			widok = 0;
		}
		
	}
	
	void Update () {
	if(timer > 0.0f)
	{
	// Counts down by frame time and clamps at 0, re-enabling E roughly one second after the last
	// toggle.
	timer -= Time.deltaTime;
		if(timer <= 0.0f)
		{
		timer = 0.0f;
		}
	}
	
	
	}
	
}
