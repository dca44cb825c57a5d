/*
 * Runs the stop sequences of a driven vehicle when it enters tagged trigger colliders: picking up
 * passengers, dropping them off, parking, or hitting a car. Each trigger branch makes the
 * Rigidbody kinematic, turns on the bus Animators and the walker objects, and starts one timed
 * coroutine. That coroutine switches cameras, starts and stops the walkers, and then reads
 * Levels.levelnum. Depending on the level, it either releases the vehicle to keep driving or calls
 * wait1. wait1 shows the completion panel, writes the next level's unlock key to PlayerPrefs,
 * mutes audio and sets Time.timeScale to 0. The "car" branch ends the same way through waitfail,
 * but shows the fail panel instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The GameObject carrying this script must also carry an RCCCarControllerV2. Both wait1 and
/// waitfail fetch that component from this.gameObject to call disablesteering, and would throw if
/// it were absent.
/// </summary>
public class Endpoint : MonoBehaviour
{
    /// <summary>
    /// wait1 activates levelcomplete and waitfail activates levelfail. wait1 also deactivates
    /// levelfail, so only the completion panel is left showing.
    /// </summary>
    public GameObject levelcomplete;
    public GameObject levelfail;

    /// <summary>
    /// Every trigger branch except "car" sets isKinematic to true, so physics forces stop moving
    /// the body during the stop sequence. Only some coroutines set it back to false where driving
    /// resumes; after "park", or a stop that ends in wait1, it stays kinematic.
    /// </summary>
    public Rigidbody rb;


    /// <summary>
    /// Anim1 and Anim2 are activated for the "pick" and "drop" stops, Anim3 and Anim4 for "pickp"
    /// and "dropp", and all four for "pickall" and "dropall".
    /// </summary>
    public GameObject Anim1;
    public GameObject Anim2;
    public GameObject Anim3;
    public GameObject Anim4;

    /// <summary>
    /// These Animators take a "walk" bool. Their GameObjects must also carry a splineMove, used by
    /// the pick-up branches, and a SplineMove2, used by the drop-off coroutines, since both are
    /// fetched with GetComponent.
    /// </summary>
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    public Animator anim4;


    /// <summary>
    /// Each of these objects needs an Animator with a "Buss" bool. Start clears the bool, trigger
    /// branches set it and enable the Animator, coroutines disable the Animator partway through a
    /// stop, and several coroutines clear "Buss" again at the end.
    /// </summary>
    public GameObject busanim1;
    public GameObject busanim2;
    public GameObject busanim3;

    /// <summary>
    /// Activated by the pick-up branches and deactivated by the drop-off branches; no coroutine
    /// touches them.
    /// </summary>
    public GameObject animenable1;
    public GameObject animenable2;
    public GameObject animenable3;
    public GameObject animenable4;


    /// <summary>
    /// These are deactivated when the drop-off walk begins: sitp1 and sitp2 in animstop2, sitp3 and
    /// sitp4 in animstop4, and all four in animstopall. Nothing here activates them again.
    /// </summary>
    public GameObject sitp1;
    public GameObject sitp2;
    public GameObject sitp3;
    public GameObject sitp4;

    /// <summary>
    /// The three camrotation objects are always switched on or off together, around the stretch
    /// where the walkers move.
    /// </summary>
    public GameObject camrotation1;
    public GameObject camrotation2;
    public GameObject camrotation3;

    /// <summary>
    /// frontcam is only ever deactivated in this class, never activated.
    /// </summary>
    public GameObject backcam;
    public GameObject endcam;
    public GameObject frontcam;

    /// <summary>
    /// pick or picklittle plays at pick-up and dropp when the drop-off walk starts. drop plays when
    /// driving resumes after some pick-ups, and metrostation when leaving after some drop-offs.
    /// parkmetro plays on "park", fail on "car", and complete in wait1.
    /// </summary>
    public AudioSource drop;
    public AudioSource pick;
    public AudioSource metrostation;
    public AudioSource fail;
    public AudioSource dropp;
    public AudioSource parkmetro;
    public AudioSource complete;
    public AudioSource picklittle;
    // Start is called before the first frame update
    void Start()
    {
        // Clearing "Buss" at load puts the buses in their default state; the trigger branches set
        // it to true later.
        busanim1.GetComponent<Animator>().SetBool("Buss", false);
        busanim2.GetComponent<Animator>().SetBool("Buss", false);
        busanim3.GetComponent<Animator>().SetBool("Buss", false);
        // AudioListener.volume is global, and wait1 and waitfail set it to 0 when they finish.
        // Setting it back to 1 here restores sound when the scene loads again.
        AudioListener.volume = 1;
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Branches on the tag of the entered collider, and only the first matching tag runs; any other
    /// tag does nothing. No running coroutine is stopped here, so a second trigger during a
    /// sequence starts another coroutine alongside the first.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "pick")
        {
            // Destroying the trigger object keeps this pick-up from firing a second time.
            Destroy(other.gameObject);
            rb.isKinematic = true;


            animenable1.SetActive(true);
            animenable2.SetActive(true);
            animenable3.SetActive(true);
            animenable4.SetActive(true);

          
            // SetBool comes before enabled = true, so the Animator resumes with "Buss" already
            // set. The coroutine later disables these Animators, which holds the buses in their
            // current pose until they are re-enabled.
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;
          
            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;

            camrotation1.SetActive(true);
            camrotation2.SetActive(true);
            camrotation3.SetActive(true);

            Anim1.SetActive(true);
            Anim2.SetActive(true);
            // Both walkers get "walk" set to true and their splineMove flags set to true and
            // enabled. The startPoint values 9 and 7 are repeated in the "pickall" branch, so
            // change them in both places together.
            anim1.SetBool("walk", true);
            anim2.SetBool("walk", true);
            anim1.GetComponent<SWS.splineMove>().reverse =true;
            anim1.GetComponent<SWS.splineMove>().moveToPath = true;
            anim1.GetComponent<SWS.splineMove>().onStart = true;
            anim1.GetComponent<SWS.splineMove>().enabled = true;
            anim1.GetComponent<SWS.splineMove>().startPoint =9;

            anim2.GetComponent<SWS.splineMove>().reverse = true;
            anim2.GetComponent<SWS.splineMove>().moveToPath = true;
            anim2.GetComponent<SWS.splineMove>().onStart = true;
            anim2.GetComponent<SWS.splineMove>().enabled = true;
            anim2.GetComponent<SWS.splineMove>().startPoint = 7;
            // Levels 4 and 14 play picklittle instead of pick. Both paths start the same animstop
            // sequence.
            if (Levels.levelnum == 4 || Levels.levelnum == 14)
            {
                picklittle.Play();
                StartCoroutine(animstop());
            }
            else
            {
                pick.Play();
                StartCoroutine(animstop());
            }
        }
        else if (other.gameObject.tag == "drop")
        {
            // Throws if the drop object has no Standingpasenger. The object is not destroyed, so
            // the component just enabled stays in the scene.
            other.gameObject.GetComponent<Standingpasenger>().enabled = true;

            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            
            rb.isKinematic = true;
            // endcam shows the drop-off; animstop2 later swaps it for the camrotation group and
            // then brings it back.
            endcam.SetActive(true);
            Anim1.SetActive(true);
            Anim2.SetActive(true);
            animenable1.SetActive(false);
            animenable2.SetActive(false);
            animenable3.SetActive(false);
            animenable4.SetActive(false);
            // Turning off the BoxCollider, rather than destroying the object, keeps the object and
            // its Standingpasenger alive while removing that collider from further contacts.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(animstop2());
        }
        else if(other.gameObject.tag=="park")
        {
            // The only stop with no passenger animation: it freezes the vehicle, plays parkmetro,
            // and reaches wait1 through waitsound.
            Destroy(other.gameObject);
            rb.isKinematic = true;
            parkmetro.Play();
            StartCoroutine(waitsound());
        }
        else if(other.gameObject.tag=="pickp")
        {
            // Mirrors "pick" using Anim3/anim3 and Anim4/anim4 with startPoints 7 and 6. It always
            // plays pick, with no level check, and runs animstop3.
            Destroy(other.gameObject);

            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            
            rb.isKinematic = true;
            camrotation1.SetActive(true);
            camrotation2.SetActive(true);
            camrotation3.SetActive(true);

            Anim3.SetActive(true);
            Anim4.SetActive(true);
            anim3.SetBool("walk", true);
            anim4.SetBool("walk", true);
            anim3.GetComponent<SWS.splineMove>().reverse = true;
            anim3.GetComponent<SWS.splineMove>().moveToPath = true;
            anim3.GetComponent<SWS.splineMove>().onStart = true;
            anim3.GetComponent<SWS.splineMove>().enabled = true;
            anim3.GetComponent<SWS.splineMove>().startPoint = 7;

            anim4.GetComponent<SWS.splineMove>().reverse = true;
            anim4.GetComponent<SWS.splineMove>().moveToPath = true;
            anim4.GetComponent<SWS.splineMove>().onStart = true;
            anim4.GetComponent<SWS.splineMove>().enabled = true;
            anim4.GetComponent<SWS.splineMove>().startPoint = 6;

            animenable1.SetActive(true);
            animenable2.SetActive(true);
            animenable3.SetActive(true);
            animenable4.SetActive(true);


            pick.Play();
            StartCoroutine(animstop3());
        }
        else if(other.gameObject.tag=="dropp")
        {
            // Mirrors "drop" using Anim3 and Anim4 and runs animstop4; it needs a Standingpasenger
            // on the trigger object.
            other.gameObject.GetComponent<Standingpasenger>().enabled = true;
 
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            
            rb.isKinematic = true;

            Anim3.SetActive(true);
            Anim4.SetActive(true);
            endcam.SetActive(true);
            animenable1.SetActive(false);
            animenable2.SetActive(false);
            animenable3.SetActive(false);
            animenable4.SetActive(false);
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(animstop4());


        }else if(other.gameObject.tag=="dropall")
        {
            // Uses Standingpassengerall instead of Standingpasenger, activates all four walkers,
            // and runs animstopall.
            other.gameObject.GetComponent<Standingpassengerall>().enabled = true;
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            
            rb.isKinematic = true;
            Anim1.SetActive(true);
            Anim2.SetActive(true);
            Anim3.SetActive(true);
            Anim4.SetActive(true);
            endcam.SetActive(true);
            animenable1.SetActive(false);
            animenable2.SetActive(false);
            animenable3.SetActive(false);
            animenable4.SetActive(false);
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(animstopall());
        }else if(other.gameObject.tag=="pickall")
        {
            // Combines "pick" and "pickp" for all four walkers with the same startPoints (9, 7, 7,
            // 6) and runs animstopall2.
            Destroy(other.gameObject);
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            
            rb.isKinematic = true;
            camrotation1.SetActive(true);
            camrotation2.SetActive(true);
            camrotation3.SetActive(true);

            Anim1.SetActive(true);
            Anim2.SetActive(true);
            Anim3.SetActive(true);
            Anim4.SetActive(true);
            anim1.SetBool("walk", true);
            anim2.SetBool("walk", true);
            anim3.SetBool("walk", true);
            anim4.SetBool("walk", true);

            anim1.GetComponent<SWS.splineMove>().reverse = true;
            anim1.GetComponent<SWS.splineMove>().moveToPath = true;
            anim1.GetComponent<SWS.splineMove>().onStart = true;
            anim1.GetComponent<SWS.splineMove>().enabled = true;
            anim1.GetComponent<SWS.splineMove>().startPoint = 9;

            anim2.GetComponent<SWS.splineMove>().reverse = true;
            anim2.GetComponent<SWS.splineMove>().moveToPath = true;
            anim2.GetComponent<SWS.splineMove>().onStart = true;
            anim2.GetComponent<SWS.splineMove>().enabled = true;
            anim2.GetComponent<SWS.splineMove>().startPoint = 7;

            anim3.GetComponent<SWS.splineMove>().reverse = true;
            anim3.GetComponent<SWS.splineMove>().moveToPath = true;
            anim3.GetComponent<SWS.splineMove>().onStart = true;
            anim3.GetComponent<SWS.splineMove>().enabled = true;
            anim3.GetComponent<SWS.splineMove>().startPoint = 7;

            anim4.GetComponent<SWS.splineMove>().reverse = true;
            anim4.GetComponent<SWS.splineMove>().moveToPath = true;
            anim4.GetComponent<SWS.splineMove>().onStart = true;
            anim4.GetComponent<SWS.splineMove>().enabled = true;
            anim4.GetComponent<SWS.splineMove>().startPoint = 6;

            animenable1.SetActive(true);
            animenable2.SetActive(true);
            animenable3.SetActive(true);
            animenable4.SetActive(true);

            pick.Play();
            StartCoroutine(animstopall2());
        } else if (other.gameObject.tag == "car")
        {
            // The only branch that leaves the Rigidbody non-kinematic; the fail panel appears one
            // second later.
            fail.Play();
            StartCoroutine(waitfail());
        }

    }
    /// <summary>
    /// The 2-second wait lets parkmetro play before wait1 starts its own 2-second wait, so complete
    /// plays at 4 s.
    /// </summary>
    IEnumerator waitsound()
    {
        yield return new WaitForSeconds(2);
        StartCoroutine(wait1());
    }
    /// <summary>
    /// Shows levelfail, mutes audio, then freezes time. WaitForSeconds counts scaled time, so any
    /// other coroutine still waiting stalls once timeScale is 0.
    /// </summary>
    IEnumerator waitfail()
    {
        yield return new WaitForSeconds(1);
        levelfail.SetActive(true);
        AudioListener.volume = 0;
        Time.timeScale = 0f;
        this.gameObject.GetComponent<RCCCarControllerV2>().disablesteering();
       
    }
    /// <summary>
    /// The sequence after "pick". At 4 s it disables the bus Animators, turns off camrotation and
    /// turns on backcam. At 9 s backcam and endcam go off, and at 11 s frontcam goes off before the
    /// level check. For example, on level 2 it calls wait1 at 11 s, so complete plays at 13 s, the
    /// panel shows at 14 s, and "level3" unlocks at 15 s.
    /// </summary>
    IEnumerator animstop()
    {
        yield return new WaitForSeconds(4f);
        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        backcam.SetActive(true);
        yield return new WaitForSeconds(5f);
        backcam.SetActive(false);
        endcam.SetActive(false);
        yield return new WaitForSeconds(2f);
        frontcam.SetActive(false);
        // On levels 1, 7, 9, 11, 17 and 19 the level continues: the vehicle is released at 11 s,
        // the buses re-animate at 14 s, and drop plays at 19 s.
        if (Levels.levelnum == 1 || Levels.levelnum == 11 || Levels.levelnum == 7 || Levels.levelnum == 9 || Levels.levelnum == 17 || Levels.levelnum == 19)
        {
            rb.isKinematic = false;
            yield return new WaitForSeconds(3f);
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(5f);
            drop.Play();

            // The bus Animators stay enabled from the steps above. "walk" is cleared on all four
            // walkers even though only anim1 and anim2 were moving.
            busanim1.GetComponent<Animator>().SetBool("Buss", false);
            busanim2.GetComponent<Animator>().SetBool("Buss", false);
            busanim3.GetComponent<Animator>().SetBool("Buss", false);
            anim1.SetBool("walk", false);
            anim2.SetBool("walk", false);
            anim3.SetBool("walk", false);
            anim4.SetBool("walk", false);
        }
        else
        {
            StartCoroutine(wait1());
        }
    }

    /// <summary>
    /// The sequence after "drop". At 3 s anim1 and anim2 walk on SplineMove2, the bus Animators
    /// stop, sitp1 and sitp2 hide, and dropp plays. At 5 s camrotation takes over from endcam and
    /// frontcam. At 9 s endcam returns, and at 10 s the walkers stop.
    /// </summary>
    IEnumerator animstop2()
    {
        yield return new WaitForSeconds(3f);
        anim1.SetBool("walk", true);
        anim2.SetBool("walk", true);
        anim1.GetComponent<SWS.SplineMove2>().enabled = true;
        anim2.GetComponent<SWS.SplineMove2>().enabled = true;
        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;
        sitp1.SetActive(false);
        sitp2.SetActive(false);
        dropp.Play();
        yield return new WaitForSeconds(2f);

        camrotation1.SetActive(true);
        camrotation2.SetActive(true);
        camrotation3.SetActive(true);
        endcam.SetActive(false);
        frontcam.SetActive(false);
        yield return new WaitForSeconds(4f);
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        endcam.SetActive(true);
        yield return new WaitForSeconds(1f);

        anim1.SetBool("walk", false);
        anim2.SetBool("walk", false);
        anim1.GetComponent<SWS.SplineMove2>().enabled = false;
        anim2.GetComponent<SWS.SplineMove2>().enabled = false;
        // Levels 10 and 20 continue: the vehicle is released, the buses animate, metrostation
        // plays, endcam goes off at 11 s, and "Buss"/"walk" are cleared at 16 s. Every other level
        // calls wait1 at 10 s.
        if (Levels.levelnum == 10 || Levels.levelnum == 20)
        {
            rb.isKinematic = false;
            busanim1.GetComponent<Animator>().SetBool("Buss", true);
            busanim1.GetComponent<Animator>().enabled = true;

            busanim2.GetComponent<Animator>().SetBool("Buss", true);
            busanim2.GetComponent<Animator>().enabled = true;

            busanim3.GetComponent<Animator>().SetBool("Buss", true);
            busanim3.GetComponent<Animator>().enabled = true;
            metrostation.Play();
            yield return new WaitForSeconds(1f);
            endcam.SetActive(false);
            yield return new WaitForSeconds(5f);

            busanim1.GetComponent<Animator>().SetBool("Buss", false);
            busanim2.GetComponent<Animator>().SetBool("Buss", false);
            busanim3.GetComponent<Animator>().SetBool("Buss", false);
            anim1.SetBool("walk", false);
            anim2.SetBool("walk", false);
            anim3.SetBool("walk", false);
            anim4.SetBool("walk", false);
        }
        else
        {
            StartCoroutine(wait1());
        }
    }
    /// <summary>
    /// The sequence after "pickp". At 4 s backcam replaces camrotation and the bus Animators stop.
    /// At 9 s the vehicle is released and endcam replaces backcam. At 11 s frontcam goes off, and
    /// at 16 s the buses re-animate and the anim3 and anim4 walkers are stopped. This coroutine
    /// never calls wait1.
    /// </summary>
    IEnumerator animstop3()
    {
        yield return new WaitForSeconds(4f);
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        backcam.SetActive(true);

        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(5f);
        rb.isKinematic = false;
        backcam.SetActive(false);
        endcam.SetActive(true);
        yield return new WaitForSeconds(2f);
        frontcam.SetActive(false);
        yield return new WaitForSeconds(5f);
        busanim1.GetComponent<Animator>().enabled = true;
        busanim2.GetComponent<Animator>().enabled = true;
        busanim3.GetComponent<Animator>().enabled = true;
        anim3.SetBool("walk", false);
        anim4.SetBool("walk", false);
        // Resetting every flag and disabling splineMove returns both walkers to a non-running
        // state. A later "pickall" sets the flags again before enabling the component.
        anim3.GetComponent<SWS.splineMove>().reverse = false;
        anim3.GetComponent<SWS.splineMove>().moveToPath = false;
        anim3.GetComponent<SWS.splineMove>().onStart = false;
        anim3.GetComponent<SWS.splineMove>().enabled = false;
        anim4.GetComponent<SWS.splineMove>().reverse = false;
        anim4.GetComponent<SWS.splineMove>().moveToPath =false;
        anim4.GetComponent<SWS.splineMove>().onStart = false;
        anim4.GetComponent<SWS.splineMove>().enabled = false;
        // On these six levels endcam simply goes off at 17 s. On the rest, drop plays and endcam
        // goes off at 18 s, and "Buss"/"walk" are cleared at 23 s.
        if (Levels.levelnum == 4 || Levels.levelnum == 14 || Levels.levelnum == 7 || Levels.levelnum == 17 || Levels.levelnum == 9 || Levels.levelnum == 19)
        {
            yield return new WaitForSeconds(1f);
            endcam.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(2f);
            drop.Play();
            endcam.SetActive(false);
            yield return new WaitForSeconds(5f);

            busanim1.GetComponent<Animator>().SetBool("Buss", false);
            busanim2.GetComponent<Animator>().SetBool("Buss", false);
            busanim3.GetComponent<Animator>().SetBool("Buss", false);
            anim1.SetBool("walk", false);
            anim2.SetBool("walk", false);
            anim3.SetBool("walk", false);
            anim4.SetBool("walk", false);
        }
    }


    /// <summary>
    /// The sequence after "dropp". At 4 s the bus Animators stop, anim3 and anim4 walk on
    /// SplineMove2, sitp3 and sitp4 hide, and dropp plays. At 5 s camrotation replaces endcam. At
    /// 10 s the bus Animators restart with "Buss" still true from the trigger branch, and endcam
    /// returns. At 11 s the walkers stop.
    /// </summary>
    IEnumerator animstop4()
    {
        yield return new WaitForSeconds(4f);

        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;

        anim3.SetBool("walk", true);
        anim4.SetBool("walk", true);
        anim3.GetComponent<SWS.SplineMove2>().enabled = true;
        anim4.GetComponent<SWS.SplineMove2>().enabled = true;
        sitp3.SetActive(false);
        sitp4.SetActive(false);
        dropp.Play();
        yield return new WaitForSeconds(1f);
        camrotation1.SetActive(true);
        camrotation2.SetActive(true);
        camrotation3.SetActive(true);
        endcam.SetActive(false);
        yield return new WaitForSeconds(5f);

        busanim1.GetComponent<Animator>().enabled = true;
        busanim2.GetComponent<Animator>().enabled = true;
        busanim3.GetComponent<Animator>().enabled = true;
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        endcam.SetActive(true);
        yield return new WaitForSeconds(1f);
        anim3.SetBool("walk", false);
        anim4.SetBool("walk", false);
        anim3.GetComponent<SWS.SplineMove2>().enabled = false;
        anim4.GetComponent<SWS.SplineMove2>().enabled = false;
        // Levels 6 and 16 release the vehicle, play metrostation and turn endcam off at 12 s.
        // Levels 3 and 13 call wait1 with the vehicle still kinematic. All other levels release it
        // at 12 s and clear "Buss"/"walk" at 17 s.
        if (Levels.levelnum == 6 || Levels.levelnum == 16)
        {
            rb.isKinematic = false;
            metrostation.Play() ;
            yield return new WaitForSeconds(1f);
            endcam.SetActive(false);

        }else if(Levels.levelnum ==3|| Levels.levelnum==13)
        {
            StartCoroutine(wait1());
        }
        else
        {
            yield return new WaitForSeconds(1f);
            rb.isKinematic = false;
            endcam.SetActive(false);
            yield return new WaitForSeconds(5f);

            busanim1.GetComponent<Animator>().SetBool("Buss", false);
            busanim2.GetComponent<Animator>().SetBool("Buss", false);
            busanim3.GetComponent<Animator>().SetBool("Buss", false);
            anim1.SetBool("walk", false);
            anim2.SetBool("walk", false);
            anim3.SetBool("walk", false);
            anim4.SetBool("walk", false);
        }
    }

    /// <summary>
    /// The sequence after "dropall" follows animstop4's timing for all four walkers and all four
    /// sitp objects. Levels 7 and 17 end in wait1 at 11 s. Any other level releases the vehicle,
    /// logs "kmkm", plays metrostation, turns endcam off at 12 s and clears "Buss"/"walk" at 17 s.
    /// </summary>
    IEnumerator animstopall()
    {
        yield return new WaitForSeconds(4f);

        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;

        anim1.SetBool("walk", true);
        anim2.SetBool("walk", true);
        anim3.SetBool("walk", true);
        anim4.SetBool("walk", true);
        anim1.GetComponent<SWS.SplineMove2>().enabled = true;
        anim2.GetComponent<SWS.SplineMove2>().enabled = true;
        anim3.GetComponent<SWS.SplineMove2>().enabled = true;
        anim4.GetComponent<SWS.SplineMove2>().enabled = true;
        sitp1.SetActive(false);
        sitp2.SetActive(false);
        sitp3.SetActive(false);
        sitp4.SetActive(false);
        dropp.Play();
        yield return new WaitForSeconds(1f);

        camrotation1.SetActive(true);
        camrotation2.SetActive(true);
        camrotation3.SetActive(true);
        endcam.SetActive(false);
        yield return new WaitForSeconds(5f);

        busanim1.GetComponent<Animator>().enabled = true;
        busanim2.GetComponent<Animator>().enabled = true;
        busanim3.GetComponent<Animator>().enabled = true;
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        endcam.SetActive(true);
        yield return new WaitForSeconds(1f);
        anim1.SetBool("walk", false);
        anim2.SetBool("walk", false);
        anim3.SetBool("walk", false);
        anim4.SetBool("walk", false);
        anim1.GetComponent<SWS.SplineMove2>().enabled = false;
        anim2.GetComponent<SWS.SplineMove2>().enabled = false;
        anim3.GetComponent<SWS.SplineMove2>().enabled = false;
        anim4.GetComponent<SWS.SplineMove2>().enabled = false;
        if (Levels.levelnum == 7 || Levels.levelnum == 17)
        {
            StartCoroutine(wait1());
        }
        else
        {
            rb.isKinematic = false;
            print("kmkm");
            metrostation.Play();
            yield return new WaitForSeconds(1f);
            endcam.SetActive(false);
            yield return new WaitForSeconds(5f);

            busanim1.GetComponent<Animator>().SetBool("Buss", false);
            busanim2.GetComponent<Animator>().SetBool("Buss", false);
            busanim3.GetComponent<Animator>().SetBool("Buss", false);
            anim1.SetBool("walk", false);
            anim2.SetBool("walk", false);
            anim3.SetBool("walk", false);
            anim4.SetBool("walk", false);
        }
    }

    /// <summary>
    /// The sequence after "pickall", with no level check. At 4 s backcam replaces camrotation, and
    /// at 9 s endcam replaces backcam. At 16 s the vehicle is released, the buses animate, and all
    /// four splineMove components are reset and disabled. At 17 s frontcam and endcam go off, and
    /// at 22 s drop plays. It never calls wait1.
    /// </summary>
    IEnumerator animstopall2()
    {
        yield return new WaitForSeconds(4f);
        camrotation1.SetActive(false);
        camrotation2.SetActive(false);
        camrotation3.SetActive(false);
        backcam.SetActive(true);

        busanim1.GetComponent<Animator>().enabled = false;
        busanim2.GetComponent<Animator>().enabled = false;
        busanim3.GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(5f);
        backcam.SetActive(false);
        endcam.SetActive(true);
        yield return new WaitForSeconds(7f);
        rb.isKinematic = false;
        busanim1.GetComponent<Animator>().enabled = true;
        busanim2.GetComponent<Animator>().enabled = true;
        busanim3.GetComponent<Animator>().enabled = true;
        anim1.SetBool("walk", false);
        anim2.SetBool("walk", false);
        anim3.SetBool("walk", false);
        anim4.SetBool("walk", false);
        anim1.GetComponent<SWS.splineMove>().reverse = false;
        anim1.GetComponent<SWS.splineMove>().moveToPath = false;
        anim1.GetComponent<SWS.splineMove>().onStart = false;
        anim1.GetComponent<SWS.splineMove>().enabled = false;

        anim2.GetComponent<SWS.splineMove>().reverse = false;
        anim2.GetComponent<SWS.splineMove>().moveToPath = false;
        anim2.GetComponent<SWS.splineMove>().onStart = false;
        anim2.GetComponent<SWS.splineMove>().enabled = false;

        anim3.GetComponent<SWS.splineMove>().reverse = false;
        anim3.GetComponent<SWS.splineMove>().moveToPath = false;
        anim3.GetComponent<SWS.splineMove>().onStart = false;
        anim3.GetComponent<SWS.splineMove>().enabled = false;

        anim4.GetComponent<SWS.splineMove>().reverse = false;
        anim4.GetComponent<SWS.splineMove>().moveToPath = false;
        anim4.GetComponent<SWS.splineMove>().onStart = false;
        anim4.GetComponent<SWS.splineMove>().enabled = false;
        yield return new WaitForSeconds(1f);
        frontcam.SetActive(false);
        endcam.SetActive(false);
        yield return new WaitForSeconds(5f);

        drop.Play();
        busanim1.GetComponent<Animator>().SetBool("Buss", false);
        busanim2.GetComponent<Animator>().SetBool("Buss", false);
        busanim3.GetComponent<Animator>().SetBool("Buss", false);
        anim1.SetBool("walk", false);
        anim2.SetBool("walk", false);
        anim3.SetBool("walk", false);
        anim4.SetBool("walk", false);
    }

    /// <summary>
    /// Reached from waitsound, animstop, animstop2, animstop4 and animstopall. At 2 s it plays
    /// complete and disables steering. At 3 s it shows levelcomplete and hides levelfail. At 4 s it
    /// writes the unlock key.
    /// </summary>
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(2f);
        complete.Play();
        
        this.gameObject.GetComponent<RCCCarControllerV2>().disablesteering();
        yield return new WaitForSeconds(1f);
        levelcomplete.SetActive(true);
        levelfail.SetActive(false);
        yield return new WaitForSeconds(1f);
        // Each check writes "level" plus levelnum + 1 as "unlocked". For example, levelnum 7
        // writes "level8" and logs "pak". Levels 1 through 19 are covered; levelnum 20, or any
        // other value, writes nothing.
        if (Levels.levelnum == 1)
        {

            PlayerPrefs.SetString("level2", "unlocked");
        }
        if (Levels.levelnum == 2)
        {
            PlayerPrefs.SetString("level3", "unlocked");
          
        }
        if (Levels.levelnum == 3)
        {
            
            PlayerPrefs.SetString("level4", "unlocked");
           
        }
        if (Levels.levelnum == 4)
        {
            PlayerPrefs.SetString("level5","unlocked");
    
        }
        if (Levels.levelnum == 5)
        {
            PlayerPrefs.SetString("level6", "unlocked");
     
        }
        if (Levels.levelnum == 6)
        {
            PlayerPrefs.SetString("level7", "unlocked"); 
        }
        if (Levels.levelnum == 7)
        {
            PlayerPrefs.SetString("level8", "unlocked");
            Debug.Log("pak");
          
        }
        if (Levels.levelnum == 8)
        {
            PlayerPrefs.SetString("level9", "unlocked");
        }
        if (Levels.levelnum == 9)
        {
            PlayerPrefs.SetString("level10", "unlocked");
        }
        if (Levels.levelnum == 10)
        {
            PlayerPrefs.SetString("level11", "unlocked");
        }
        if (Levels.levelnum == 11)
        {
            PlayerPrefs.SetString("level12", "unlocked");
        }
        if (Levels.levelnum == 12)
        {
            PlayerPrefs.SetString("level13", "unlocked");
        }
        if (Levels.levelnum == 13)
        {
            PlayerPrefs.SetString("level14", "unlocked");
        }
        if (Levels.levelnum == 14)
        {
            PlayerPrefs.SetString("level15", "unlocked");
        }
        if (Levels.levelnum == 15)
        {
            PlayerPrefs.SetString("level16", "unlocked");
        }
        if (Levels.levelnum == 16)
        {
            PlayerPrefs.SetString("level17", "unlocked");
        }
        if (Levels.levelnum == 17)
        {
            PlayerPrefs.SetString("level18", "unlocked");
        }
        if (Levels.levelnum == 18)
        {
            PlayerPrefs.SetString("level19", "unlocked");
        }
        if (Levels.levelnum == 19)
        {
            PlayerPrefs.SetString("level20", "unlocked");
        }
        // Muting and freezing time must stay after every wait above, because WaitForSeconds counts
        // scaled time and would never finish once timeScale is 0.
        AudioListener.volume = 0;
        Time.timeScale = 0f;
    }



}
