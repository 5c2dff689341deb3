/*
 * Opens the door object tagged a304 when the character controller touches a collider tagged
 * a304_drzwi. It closes the door again five seconds later, playing the matching animation clip and
 * one-shot sound each time.
 */
using UnityEngine;

public class Drzwi : MonoBehaviour {
	bool drzwiOtwarte;
    public AudioClip drzwiotworz;
    public AudioClip drzwizamknij;
    float timer;

    private GameObject a304;

    private void Awake()
    {
        a304 = GameObject.FindWithTag("a304");
        drzwiOtwarte = false;
        timer = 0f;
    }

	void Update () 
    {
        if (drzwiOtwarte)
        {
            timer += Time.deltaTime;
        }
        // The timer only grows while the door is open and is reset to zero on closing, so this
        // fires once per opening, about 5 s after otworzDrzwi.
        if (timer >= 5.0f)
        {
            zamknijDrzwi();
        }
	}


    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "a304_drzwi" && drzwiOtwarte == false)
        {

            otworzDrzwi();
        }
    }

    void zamknijDrzwi()
    {
        a304.animation.Play("zamknij");
        drzwiOtwarte = false;
        audio.PlayOneShot(drzwizamknij);
        timer = 0f;
    }

    void otworzDrzwi()
    {
        a304.animation.Play("otworz");
        drzwiOtwarte = true;
        audio.PlayOneShot(drzwiotworz);
    }     
   
}
