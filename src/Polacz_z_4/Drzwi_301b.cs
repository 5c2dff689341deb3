/*
 * Drives the door tagged a301b. A character controller contact with a collider tagged a301b_drzwi
 * opens it when closed, and Update closes it once it has stayed open for five seconds, each step
 * pairing an animation clip with a one-shot sound.
 */
using UnityEngine;

public class Drzwi_301b : MonoBehaviour {
	bool drzwiOtwarte_301b;
    public AudioClip drzwiotworz;
    public AudioClip drzwizamknij;
    float timer_301b;

    private GameObject a301b;

    private void Awake()
    {
        a301b = GameObject.FindWithTag("a301b");
        drzwiOtwarte_301b = false;
        timer_301b = 0f;
    }
	void Update ()
    {
        if (drzwiOtwarte_301b)
        {
            // Time.deltaTime adds real seconds per frame, and zamknijDrzwi resets the counter so
            // the next opening starts from zero.
            timer_301b += Time.deltaTime;
            if (timer_301b >= 5.0f)
            {
                zamknijDrzwi();
            }
        }
	}


    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "a301b_drzwi" && drzwiOtwarte_301b == false)
        {
            otworzDrzwi();
        }
    }

    void zamknijDrzwi()
    {
        a301b.animation.Play("zamknij_301b");
        drzwiOtwarte_301b = false;
        audio.PlayOneShot(drzwizamknij);
        timer_301b = 0f;
    }

    void otworzDrzwi()
    {
        a301b.animation.Play("otworz_301b");
        drzwiOtwarte_301b = true;
        audio.PlayOneShot(drzwiotworz);
    }     
   
}
