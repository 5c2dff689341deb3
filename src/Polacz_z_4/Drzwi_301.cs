/*
 * Gives the object tagged a301 the same open-and-auto-close behaviour: touching a collider tagged
 * a301_drzwi while the door is closed plays otworz_301 and the open clip, and after five seconds
 * open zamknij_301 and the close clip play.
 */
using UnityEngine;

public class Drzwi_301 : MonoBehaviour {
	bool drzwiOtwarte;
    public AudioClip drzwiotworz;
    public AudioClip drzwizamknij;
    float timer;

    private GameObject a301;

    private void Awake()
    {
        a301 = GameObject.FindWithTag("a301");
        drzwiOtwarte = false;
        timer = 0f;
    }
	void Update ()
    {
        if (drzwiOtwarte)
        {
            timer += Time.deltaTime;
            if (timer >= 5.0f)
            {
                zamknijDrzwi();
            }
        }
	}


    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // The closed check stops repeated contacts from restarting the open animation and sound
        // every frame.
        if (hit.gameObject.tag == "a301_drzwi" && drzwiOtwarte == false)
        {
            otworzDrzwi();
        }
    }

    void zamknijDrzwi()
    {
        a301.animation.Play("zamknij_301");
        drzwiOtwarte = false;
        audio.PlayOneShot(drzwizamknij);
        timer = 0f;
    }

    void otworzDrzwi()
    {
        a301.animation.Play("otworz_301");
        drzwiOtwarte = true;
        audio.PlayOneShot(drzwiotworz);
    }     
   
}
