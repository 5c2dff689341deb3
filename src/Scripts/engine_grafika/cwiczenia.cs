/*
 * Shows one of nineteen exercise objects (cw0 to cw18) by switching their renderers on and off,
 * and moves between four post cameras when keys are pressed. The current view is kept in the
 * shared static stanowisko_301_proba.widok: 3 is the exercise monitor on PostCamera3, 4 is one of
 * PostCamera4 to PostCamera6, and 0 hands control back to MainCamera. Start caches the scene
 * objects, and LateUpdate reads the keys and updates cameras and GUI text. zmien picks which
 * exercise to show after off has hidden them all. Update counts timer down, which slows the
 * monitor toggle.
 */
using UnityEngine;

public class cwiczenia : MonoBehaviour {

	/// <summary>
	/// Seconds left before "e" can toggle the monitor again. Update lowers it and clamps it to
	/// exactly 0.0f, so the equality checks in LateUpdate can succeed.
	/// </summary>
	float timer;
	/// <summary>
	/// 1 while an exercise object is shown and 0 after off(). The up and down keys only work while
	/// this is 1.
	/// </summary>
	int wlaczony_monitor;
	/// <summary>
	/// 0 means cw0 is shown. Values 1 to 18 pick cw1 to cw18 in zmien.
	/// </summary>
	int numer_instrukcji;
	
	// Instrukcje laboratoryjne
	GameObject cw0;
	GameObject cw1;
	GameObject cw2;
	GameObject cw3;
	GameObject cw4;
	GameObject cw5;
	GameObject cw6;
	GameObject cw7;
	GameObject cw8;
	GameObject cw9;
	GameObject cw10;
	GameObject cw11;
	GameObject cw12;
	GameObject cw13;
	GameObject cw14;
	GameObject cw15;
	GameObject cw16;
	GameObject cw17;
	GameObject cw18;
	
	GameObject postcam3;
	GameObject postcam4;
	GameObject postcam5;
	GameObject postcam6;
	
	GameObject text_gora;
	GameObject text_dol;
	
	float step;
	Vector3[] poz;
	

	/// <summary>
	/// GameObject.Find and FindWithTag return only active objects, or null. Every object named here
	/// must exist and be active when Start runs, because later code reads .renderer and .camera on
	/// these fields.
	/// </summary>
	void Start () 
	{
		timer=0.0f;
		wlaczony_monitor=0;
		numer_instrukcji=0;

		postcam3 = GameObject.Find("PostCamera3");
		postcam4 = GameObject.Find("PostCamera4");
		postcam5 = GameObject.Find("PostCamera5");
		postcam6 = GameObject.Find("PostCamera6");
		
		text_gora = GameObject.FindWithTag("text_gora");
		text_dol = GameObject.FindWithTag("text_dol");

		cw0 = GameObject.Find ("cw0");
		cw1 = GameObject.Find ("cw1");
		cw2 = GameObject.Find ("cw2");
		cw3 = GameObject.Find ("cw3");
		cw4 = GameObject.Find ("cw4");
		cw5 = GameObject.Find ("cw5");
		cw6 = GameObject.Find ("cw6");
		cw7 = GameObject.Find ("cw7");
		cw8 = GameObject.Find ("cw8");
		cw9 = GameObject.Find ("cw9");
		cw10 = GameObject.Find ("cw10");
		cw11 = GameObject.Find ("cw11");
		cw12 = GameObject.Find ("cw12");
		cw13 = GameObject.Find ("cw13");
		cw14 = GameObject.Find ("cw14");
		cw15 = GameObject.Find ("cw15");
		cw16 = GameObject.Find ("cw16");
		cw17 = GameObject.Find ("cw17");
		cw18 = GameObject.Find ("cw18");
	}
	

	void LateUpdate () 
	{
		// Plain if blocks are used, not else-if. So if this block sets widok to 4, the view-4
		// block below runs in the same frame while the key is still held.
		if(stanowisko_301_proba.widok==3)
		{
			// GetKey stays true on every frame the key is held. The timer check lets only one
			// toggle happen per second of holding.
			if(Input.GetKey("e"))
			{ 
				if (wlaczony_monitor==1)
					{
						if (timer==0.0f)
						{
							// Hides every exercise, including cw0, whichever one was selected.
							off();
							wlaczony_monitor=0;
							timer=1.0f;
							text_gora.guiText.text="Programowanie w C++ - Ćwiczenia laboratoryjne";
						}
					}
				else
					{
						if (timer==0.0f)
						{
							// Turning on always shows cw0 and resets the index to 0. The next up
							// press then goes to 1 (0<18), and the next down press goes to 18 (0>1
							// is false).
							cw0.renderer.enabled=true;
							wlaczony_monitor=1;
							timer=1.0f;
							numer_instrukcji=0;
							text_gora.guiText.text="Programowanie w C++ - Ćwiczenia laboratoryjne";
						}
					}
			}
			// Keys 4, 5 and 6 only change the camera and the texts. The monitor state, index and
			// timer are kept, so key 3 later shows the same exercise again.
			if(Input.GetKey("4"))
			{ 
				text_gora.guiText.text="Widok sali 301A.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 5 - klawiatura | 6 - myszka";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=true;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=false;
			}
			if(Input.GetKey("5"))
			{ 
				text_gora.guiText.text="Klawiatura.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 6 - myszka";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=true;
				postcam6.camera.enabled=false;
			}
			if(Input.GetKey("6"))
			{ 
				text_gora.guiText.text="Myszka.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=true;
			}
			// GetKeyDown fires once per press. MainCamera is looked up by name on each press
			// rather than cached.
			if (Input.GetKeyDown("q"))
			{
				text_gora.guiText.text="Sala 301A";
				stanowisko_301_proba.widok=0;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=false;
				GameObject.Find("MainCamera").camera.enabled=true;
				
			}
		
			
			// zmiana cwiczen
			if ((Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown ("w")) && GameObject.Find("PostCamera3").camera.enabled==true && wlaczony_monitor==1)
			{
				// Steps forward and wraps 18 back to 1, for example 17→18→1. The guard also needs
				// PostCamera3 to be enabled, and it finds that camera by name again on each check.
				if(numer_instrukcji<18){numer_instrukcji=numer_instrukcji+1;}else{numer_instrukcji=1;}
				zmien();
			}
			else if ((Input.GetKeyDown(KeyCode.DownArrow)|| Input.GetKeyDown ("s")) && GameObject.Find("PostCamera3").camera.enabled==true && wlaczony_monitor==1)
			{
				// Steps back and wraps 1 to 18, for example 2→1→18. From 0 (monitor just turned
				// on) it also goes to 18.
				if(numer_instrukcji>1){numer_instrukcji=numer_instrukcji-1;}else{numer_instrukcji=18;}
				zmien();
			}
		}
		// View 4 is shared by the room, keyboard and mouse close-ups. Only the active post camera
		// and the texts tell them apart.
		if(stanowisko_301_proba.widok==4)
		{
			// Goes back to the monitor view without touching wlaczony_monitor or numer_instrukcji.
			if(Input.GetKey("3"))
			{ 
				text_gora.guiText.text="Programowanie w C++ - Ćwiczenia laboratoryjne";
				text_dol.guiText.text="q - wyjście | e - wł/wył monitor | w/strzałka w górę - następne ćwiczenie | s/strzałka w dół - poprzednie ćwiczenie | 4 - widok sali | 5 - klawiatura | 6 - myszka";
				stanowisko_301_proba.widok=3;
				postcam3.camera.enabled=true;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=false;
			}
			if (Input.GetKeyDown("q"))
			{
				text_gora.guiText.text="Sala 301A";
				stanowisko_301_proba.widok=0;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=false;
				GameObject.Find("MainCamera").camera.enabled=true;
				
			}
			if(Input.GetKey("4"))
			{ 
				text_gora.guiText.text="Widok sali 301A.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 5 - klawiatura | 6 - myszka";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=true;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=false;
			}
			if(Input.GetKey("5"))
			{ 
				text_gora.guiText.text="Klawiatura.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 6 - myszka";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=true;
				postcam6.camera.enabled=false;
			}
			if(Input.GetKey("6"))
			{ 
				text_gora.guiText.text="Myszka.";
				text_dol.guiText.text="q - powrót | 3 - ćwiczenia laboratoryjne | 4 - widok sali | 5 - klawiatura";
				stanowisko_301_proba.widok=4;
				postcam3.camera.enabled=false;
				postcam4.camera.enabled=false;
				postcam5.camera.enabled=false;
				postcam6.camera.enabled=true;
			}
		}
	}
	
	/// <summary>
	/// Expects numer_instrukcji from 1 to 18. Any other value, such as 0, matches no case, so the
	/// shown object and the title stay as they were.
	/// </summary>
	void zmien ()
	{
		switch (numer_instrukcji)
		{
		// Each case calls off() first so that only one exercise renderer is ever on. Then it shows
		// the matching object and its title.
		case 1: 
			off ();
			cw1.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 1";
			break;
			
		case 2: 
			off ();
			cw2.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 2";
			break;
			
		case 3: 
			off ();
			cw3.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 3";
			break;
			
		case 4: 
			off ();
			cw4.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 4";
			break;
			
		case 5: 
			off ();
			cw5.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 5";
			break;
			
		case 6: 
			off ();
			cw6.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 6";
			break;
			
		case 7: 
			off ();
			cw7.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 7";
			break;
			
		case 8: 
			off ();
			cw8.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 8";
			break;
			
		case 9: 
			off ();
			cw9.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 9";
			break;
			
		case 10: 
			off ();
			cw10.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 1 - część 10";
			break;
			
		case 11: 
			off ();
			cw11.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 2 - część 1";
			break;
			
		case 12: 
			off ();
			cw12.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 2 - część 2 oraz Laboratorium 3";
			break;
			
		case 13: 
			off ();
			cw13.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 4 - część 1";
			break;
			
		case 14: 
			off ();
			cw14.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 4 - część 2";
			break;
		case 15: 
			off ();
			cw15.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 5 - część 1";
			break;
			
		case 16: 
			off ();
			cw16.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 5 - część 2";
			break;
			
		case 17: 
			off ();
			cw17.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 6 - część 1";
			break;
			
		case 18: 
			off ();
			cw18.renderer.enabled=true;
			text_gora.guiText.text="Laboratorium 6 - część 2";
			break;
			
		}
	}
	
	/// <summary>
	/// Turns off all nineteen renderers but leaves text_gora alone. Callers set the title
	/// afterwards.
	/// </summary>
	void off()
	{
		cw0.renderer.enabled=false;
		cw1.renderer.enabled=false;
		cw2.renderer.enabled=false;
		cw3.renderer.enabled=false;
		cw4.renderer.enabled=false;
		cw5.renderer.enabled=false;
		cw6.renderer.enabled=false;
		cw7.renderer.enabled=false;
		cw8.renderer.enabled=false;
		cw9.renderer.enabled=false;
		cw10.renderer.enabled=false;
		cw11.renderer.enabled=false;
		cw12.renderer.enabled=false;
		cw13.renderer.enabled=false;
		cw14.renderer.enabled=false;
		cw15.renderer.enabled=false;
		cw16.renderer.enabled=false;
		cw17.renderer.enabled=false;
		cw18.renderer.enabled=false;
	}
	

	/// <summary>
	/// Update runs before LateUpdate in each frame, so the timer is lowered before the key checks
	/// read it. For example, at 60 fps a timer of 1.0 reaches 0 after about 60 frames.
	/// </summary>
	void Update () 
	{
		if(timer>0.0f)
		{
			timer-=Time.deltaTime;
			if(timer<=0.0f)
			{
				// Clamping to exactly zero matters because LateUpdate checks timer==0.0f. A small
				// negative leftover would block the toggle forever.
				timer=0.0f;
			}
		}
	}
}
