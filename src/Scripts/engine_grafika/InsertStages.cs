/*
 * Shows, one stage at a time, the set of insert models that belongs to a chosen stage, and swaps
 * the stage from the keyboard. Start looks up every model and camera in the scene by name and
 * builds a table of ten slot offsets. It then hides every model. LateUpdate acts only while
 * Stanowisko.widok is 2. There, up/w and down/s step the stage number n through 1..12 with
 * wraparound and call zmien, which calls off to hide everything before it places, shows and labels
 * the models of stage n. Keys 1 and q leave this view and change Stanowisko.widok.
 */
using UnityEngine;

public class InsertStages : MonoBehaviour {
	
	/// <summary>
	/// Current stage, 1..12 once chosen; it stays 0 after Start until the first up or down press.
	/// </summary>
	int n; // wybór wkładki
	/// <summary>
	/// Distance between neighbouring slots along local x, used only to build poz.
	/// </summary>
	float step; // przesunięcie wkładek
	
	/// <summary>
	/// Each model field is filled in Start from the scene object of the same name; zmien and off
	/// use only its renderer and localPosition.
	/// </summary>
	GameObject DA141B_1;
	GameObject DN011A_1;
	GameObject DN011B_1;
	GameObject SA1311_1;
	GameObject SA1321_1;
	GameObject SA4011_1;
	GameObject SN1211_1;
	GameObject SN3311_1;
	GameObject SN3411_1;
	GameObject SN9111_1;
	GameObject SN9211_1;
	
	GameObject DA141A_2;
	GameObject DD231B_2;
	GameObject DN111A_2;
	GameObject DN111B_2;
	GameObject DN121A_2;
	GameObject SA4022_2;
	GameObject SN1222_2;
	GameObject SN3112_2;
	GameObject SN3212_2;
	GameObject SN7212_2;
	
	GameObject DA021A_3;
	GameObject DA041A_3;
	GameObject DD121B_3;
	GameObject DD231A_3;
	GameObject DM101C_3;
	GameObject DN101A_3;
	
	GameObject DN031A_4;
	
	/// <summary>
	/// Key 1 switches between these two cameras; the GUI text on insertinfo shows the current stage
	/// title and model names.
	/// </summary>
	GameObject postcam1;
	GameObject postcam2;
	GameObject insertinfo;
	
	/// <summary>
	/// Slot offsets: slot k is (-k*step, 0, 0).
	/// </summary>
	Vector3[] poz;

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so every named object must
	/// exist and be active here, or the first off() call fails on a null field.
	/// </summary>
	void Start () {
		n=0;
		postcam1 = GameObject.Find("PostCamera1");
		postcam2 = GameObject.Find("PostCamera2");
		
		insertinfo = GameObject.FindWithTag("insertinfo");
		
		DA141B_1 = GameObject.Find ("DA141B_1");
		DN011A_1 = GameObject.Find ("DN011A_1");
		DN011B_1 = GameObject.Find ("DN011B_1");
		SA1311_1 = GameObject.Find ("SA1311_1");
		SA1321_1 = GameObject.Find ("SA1321_1");
		SA4011_1 = GameObject.Find ("SA4011_1");
		SN1211_1 = GameObject.Find ("SN1211_1");
		SN3311_1 = GameObject.Find ("SN3311_1");
		SN3411_1 = GameObject.Find ("SN3411_1");
		SN9111_1 = GameObject.Find ("SN9111_1");
		SN9211_1 = GameObject.Find ("SN9211_1");
		
		DA141A_2  = GameObject.Find ("DA141A_2");
		DD231B_2 = GameObject.Find ("DD231B_2");
		DN111A_2 = GameObject.Find ("DN111A_2");
		DN111B_2 = GameObject.Find ("DN111B_2");
		DN121A_2 = GameObject.Find ("DN121A_2");
		SA4022_2 = GameObject.Find ("SA4022_2");
		SN1222_2 = GameObject.Find ("SN1222_2");
		SN3112_2 = GameObject.Find ("SN3112_2");
		SN3212_2 = GameObject.Find ("SN3212_2");
		SN7212_2 = GameObject.Find ("SN7212_2");
		
		DA021A_3 = GameObject.Find ("DA021A_3");
		DA041A_3 = GameObject.Find ("DA041A_3");
		DD121B_3 = GameObject.Find ("DD121B_3");
		DD231A_3 = GameObject.Find ("DD231A_3");
		DM101C_3= GameObject.Find ("DM101C_3");
		DN101A_3 = GameObject.Find ("DN101A_3");
		
		DN031A_4 = GameObject.Find ("DN031A_4");
		
		step=0.02725f;
		
		// Ten slots, indices 0..9, which is the range zmien uses; e.g. poz[3] = (-0.08175, 0, 0)
		// and poz[9] = (-0.24525, 0, 0).
		poz = new Vector3[] {new Vector3(0.0f, 0.0f, 0.0f), new Vector3(-step, 0.0f, 0.0f), new Vector3(-step*2, 0.0f, 0.0f), new Vector3(-step*3, 0.0f, 0.0f), new Vector3(-step*4, 0.0f, 0.0f), new Vector3(-step*5, 0.0f, 0.0f), new Vector3(-step*6, 0.0f, 0.0f), new Vector3(-step*7, 0.0f, 0.0f), new Vector3(-step*8, 0.0f, 0.0f), new Vector3(-step*9, 0.0f, 0.0f)};
		// Starts with nothing visible until a stage is picked.
		off ();
	}
	
	void LateUpdate () {
		// All input is ignored unless this view (2) is active.
		if(Stanowisko.widok==2)
		{
			// Stage changes need PostCamera2 to be enabled; GetKeyDown fires once per press, so
			// holding the key moves only one stage.
			if ((Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown ("w")) && GameObject.Find("PostCamera2").camera.enabled==true)
			{
				// Wraps 12 to 1; from the initial 0 the first up press gives stage 1.
				if(n<12){n=n+1;}else{n=1;}
				zmien();
			}
			else if ((Input.GetKeyDown(KeyCode.DownArrow)|| Input.GetKeyDown ("s")) && GameObject.Find("PostCamera2").camera.enabled==true)
			{
				// Wraps 1 to 12; the initial 0 also fails n>1, so the first down press gives stage
				// 12.
				if(n>1){n=n-1;}else{n=12;}
				zmien();
			}
			
			if(Input.GetKey("1"))
			{
				postcam1.camera.enabled=true;
				postcam2.camera.enabled=false;
				GameObject.FindWithTag("devinfo").guiText.enabled=true;
				GameObject.FindWithTag("insertinfo").guiText.enabled=false;
				GameObject.FindWithTag("menuinfo").guiText.text="w - powrot do widoku glownego |2 - widok wkladek | q - wyjscie";
				Screen.showCursor = true;
				Stanowisko.widok=1;
			}
			else if(Input.GetKey("q"))
			{
				postcam2.camera.enabled=false;
				GameObject.FindWithTag("tlog").guiTexture.enabled=false;
				GameObject.FindWithTag("tlod").guiTexture.enabled=false;
				
				Screen.showCursor = false;
				
				GameObject.FindWithTag("insertinfo").guiText.enabled=false;
				GameObject.FindWithTag("menuinfo").guiText.enabled=false;
				Stanowisko.widok=0;
			}
		}
	}
	
	
	/// <summary>
	/// Each case first calls off to clear the previous stage, then gives each of its models a slot
	/// and turns on its renderer, then writes "n. title" and the model names. Because off leaves
	/// positions alone and models are shared between stages, every case must set the position of
	/// each model it shows. Unused slot indices stay empty. A value of n outside 1..12 matches no
	/// case and leaves the scene unchanged.
	/// </summary>
	void zmien ()
	{
		switch (n)
		{
		case 1: 
			off ();
			DA021A_3.transform.localPosition = poz[0];
			DA021A_3.renderer.enabled=true;
			insertinfo.guiText.text=n+". Stabilizacja punktupracy tranzystora\nDA 021A";
			break;
			
		case 2: 
			off ();
			DN011A_1.transform.localPosition = poz[0];
			DN011B_1.transform.localPosition = poz[1];
			DN101A_3.transform.localPosition = poz[2];
			// The same object sits in slot 5 here, at (-0.13625, 0, 0), but in slot 0 in case 3,
			// so its position depends on which stage was set last.
			DN031A_4.transform.localPosition = poz[5];
			SN1211_1.transform.localPosition = poz[9];
			DN011A_1.renderer.enabled=true;
			DN011B_1.renderer.enabled=true;
			DN101A_3.renderer.enabled=true;
			DN031A_4.renderer.enabled=true;
			SN1211_1.renderer.enabled=true;
			insertinfo.guiText.text=n+". Wlasciwosci wzmacniajace tranzystora\nDN 011A    DN 011B    DN 101A    DN 031A    SN 1211";
			break;
			
		case 3: 
			off ();
			DN031A_4.transform.localPosition = poz[0];
			SN3112_2.transform.localPosition = poz[4];
			SA4011_1.transform.localPosition = poz[6];
			SN7212_2.transform.localPosition = poz[7];
			
			DN031A_4.renderer.enabled=true;
			SN3112_2.renderer.enabled=true;
			SA4011_1.renderer.enabled=true;
			SN7212_2.renderer.enabled=true;
			insertinfo.guiText.text=n+". Wzmacniacz roznicowy\nDN 031A    SN 3112    SA 4011    SN 7212";
			break;
			
		case 4: 
			off ();
			DA041A_3.transform.localPosition = poz[0];
			
			DA041A_3.renderer.enabled=true;
			insertinfo.guiText.text=n+". Wzmacniacz operacyjny w ukladach liniowych\nDA 041A";
			break;
			
		// Cases 5 and 7 place the same first four models in the same slots and differ only in
		// their last model in slot 8.
		case 5: 
			off ();
			DN101A_3.transform.localPosition = poz[0];
			SN1211_1.transform.localPosition = poz[3];
			SN1222_2.transform.localPosition = poz[4];
			SN7212_2.transform.localPosition = poz[6];
			SN3212_2.transform.localPosition = poz[8];
			
			DN101A_3.renderer.enabled=true;
			SN1211_1.renderer.enabled=true;
			SN1222_2.renderer.enabled=true;
			SN7212_2.renderer.enabled=true;
			SN3212_2.renderer.enabled=true;
			insertinfo.guiText.text=n+". Charakterystyki bramek cyfrowych TTL\nDN 101A    SN 1211    SN1222    SN 7212    SN3212";
			break;
			
		case 6: 
			off ();
			DM101C_3.transform.localPosition = poz[0];
			SN7212_2.transform.localPosition = poz[3];
			
			DM101C_3.renderer.enabled=true;
			SN7212_2.renderer.enabled=true;
			insertinfo.guiText.text=n+". Charakterystyki bramek cyfrowych CMOS\nDM 101C    SN 7212";
			break;
			
		case 7: 
			off ();
			DN101A_3.transform.localPosition = poz[0];
			SN1211_1.transform.localPosition = poz[3];
			SN1222_2.transform.localPosition = poz[4];
			SN7212_2.transform.localPosition = poz[6];
			SN9211_1.transform.localPosition = poz[8];
			
			DN101A_3.renderer.enabled=true;
			SN1211_1.renderer.enabled=true;
			SN1222_2.renderer.enabled=true;
			SN7212_2.renderer.enabled=true;
			SN9211_1.renderer.enabled=true;
			insertinfo.guiText.text=n+". Charakterystyki bramek cyfrowych ECL\nDN 101A    SN 1211    SN 1222    SN7212    SN 9211";
			break;
			
		case 8: 
			off ();
			DN111A_2.transform.localPosition = poz[0];
			DN111B_2.transform.localPosition = poz[2];
			SN3311_1.transform.localPosition = poz[4];
			SN3411_1.transform.localPosition = poz[5];
			SA4022_2.transform.localPosition = poz[6];
			
			DN111A_2.renderer.enabled=true;
			DN111B_2.renderer.enabled=true;
			SN3311_1.renderer.enabled=true;
			SN3411_1.renderer.enabled=true;
			SA4022_2.renderer.enabled=true;
			insertinfo.guiText.text=n+". Przerzutniki cyfrowe bistabilne i monostabilne\nDN 111A    DN 111B    SN 3311    SN 3411    SA 4022";
			break;
			
		case 9: 
			off ();
			DN121A_2.transform.localPosition = poz[0];
			DD121B_3.transform.localPosition = poz[2];
			SN1222_2.transform.localPosition = poz[5];
			SN3311_1.transform.localPosition = poz[7];
			SN1211_1.transform.localPosition = poz[8];
			SN9111_1.transform.localPosition = poz[9];
			
			DN121A_2.renderer.enabled=true;
			DD121B_3.renderer.enabled=true;
			SN1222_2.renderer.enabled=true;
			SN3311_1.renderer.enabled=true;
			SN1211_1.renderer.enabled=true;
			SN9111_1.renderer.enabled=true;
			insertinfo.guiText.text=n+". Liczniki cyfrowe\nDN 121A    DD 121B    SN 1222    SN 3311    SN 1211    SN 9111";
			break;
			
		case 10: 
			off ();
			// Slots 0, 1 and 3 are used, so slot 2 stays empty between the second and third model.
			SN1211_1.transform.localPosition = poz[0];
			SN1222_2.transform.localPosition = poz[1];
			SN3311_1.transform.localPosition = poz[3];
			
			SN1211_1.renderer.enabled=true;
			SN1222_2.renderer.enabled=true;
			SN3311_1.renderer.enabled=true;
			insertinfo.guiText.text=n+". Rejestry cyfrowe\nSN 1211    SN 1222    SN 3311";
			break;
			
		case 11: 
			off ();
			DD231A_3.transform.localPosition = poz[0];
			DD231B_2.transform.localPosition = poz[3];
			
			DD231A_3.renderer.enabled=true;
			DD231B_2.renderer.enabled=true;
			insertinfo.guiText.text=n+". Uklady kombinacyjne\nDD 231A    DD 231B";
			break;
			
		case 12: 
			off ();
			DA141A_2.transform.localPosition = poz[0]; 
			DA141B_1.transform.localPosition = poz[2]; 
			SN3311_1.transform.localPosition = poz[3]; 
			SA1311_1.transform.localPosition = poz[4]; 
			SA1321_1.transform.localPosition = poz[5]; 
			
			DA141A_2.renderer.enabled=true;
			DA141B_1.renderer.enabled=true;
			SN3311_1.renderer.enabled=true;
			SA1311_1.renderer.enabled=true;
			SA1321_1.renderer.enabled=true;
			insertinfo.guiText.text=n+". Przetworniki C/A i A/C\nDA 141A    DA 141B    SN 3311    SA 1311    SA 1321";
			break;
		}
	}
	
	/// <summary>
	/// Disables the renderer of all 28 model fields and changes nothing else. Positions and the
	/// info text keep their last values, and zmien overwrites both for the models it shows.
	/// </summary>
	void off ()
	{
		DA141B_1.renderer.enabled=false;
		DN011A_1.renderer.enabled=false;
		DN011B_1.renderer.enabled=false;
		SA1311_1.renderer.enabled=false;
		SA1321_1.renderer.enabled=false;
		SA4011_1.renderer.enabled=false;
		SN1211_1.renderer.enabled=false;
		SN3311_1.renderer.enabled=false;
		SN3411_1.renderer.enabled=false;
		SN9111_1.renderer.enabled=false;
		SN9211_1.renderer.enabled=false;
		
		DA141A_2.renderer.enabled=false;
		DD231B_2.renderer.enabled=false;
		DN111A_2.renderer.enabled=false;
		DN111B_2.renderer.enabled=false;
		DN121A_2.renderer.enabled=false;
		SA4022_2.renderer.enabled=false;
		SN1222_2.renderer.enabled=false;
		SN3112_2.renderer.enabled=false;
		SN3212_2.renderer.enabled=false;
		SN7212_2.renderer.enabled=false;
		
		DA021A_3.renderer.enabled=false;
		DA041A_3.renderer.enabled=false;
		DD121B_3.renderer.enabled=false;
		DD231A_3.renderer.enabled=false;
		DM101C_3.renderer.enabled=false;
		DN101A_3.renderer.enabled=false;
		
		DN031A_4.renderer.enabled=false;
	}
	
	
}
