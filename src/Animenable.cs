/*
 * When a tagged collider enters this trigger, the matching civilian object is hidden and its
 * paired object is shown. Only the first tag that matches is handled. Tags p1, p3, p5 and p7 also
 * switch on RCCCarCamera and camrotate2 on both upper cameras. Tags p2, p4, p6 and p8 start
 * outcamera instead. That coroutine briefly shows an outside camera, opens door1, hides the upper
 * cameras, hands rb over to physics, and later closes the door.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Animenable : MonoBehaviour
{
    public GameObject p1;
    public GameObject p11;
    public GameObject p2;
    public GameObject p22;
    public GameObject p3;
    public GameObject p4;
    public GameObject p44;
    public GameObject p444;
    public GameObject p5;
    public GameObject p55;
    public GameObject p6;
    public GameObject p66;
    public GameObject p7;
    public GameObject p8;

    public GameObject civilian1;
    public GameObject civilian11;
    public GameObject civilian2;
    public GameObject civilian22;
    public GameObject civilian3;
    public GameObject civilian4;
    public GameObject civilian44;
    public GameObject civilian444;
    public GameObject civilian5;
    public GameObject civilian55;
    public GameObject civilian6;
    public GameObject civilian66;
    public GameObject civilian7;
    public GameObject civilian8;

    /// <summary>
    /// outcam2 is used only on levels 14, 15 and 17, and outcam on all others. Either one stays
    /// visible for about one second.
    /// </summary>
    public GameObject outcam;
    public GameObject outcam2;
    public GameObject upercam;
    public GameObject upercam2;

    public Animator door1;
    /// <summary>
    /// outcamera clears isKinematic so that physics moves this body from then on.
    /// </summary>
    public Rigidbody rb;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnTriggerEnter(Collider other)
    {
        
        // A tag with no matching branch does nothing. Each branch needs its fields assigned, or it
        // throws.
        if (other.gameObject.tag == "p2")
        {
            civilian2.SetActive(false);
            p2.SetActive(true);  
            // Starting by name means that each entry begins another independent run of the
            // coroutine.
            StartCoroutine("outcamera");
        }
        else if (other.gameObject.tag == "p1")
        {
            // GetComponent returns null if the camera lacks the component, which would throw here.
            upercam.GetComponent<RCCCarCamera>().enabled = true;
            upercam.GetComponent<camrotate2>().enabled = true;
            upercam2.GetComponent<RCCCarCamera>().enabled = true;
            upercam2.GetComponent<camrotate2>().enabled = true;
            civilian1.SetActive(false);
            p1.SetActive(true);
        }
        else if (other.gameObject.tag == "p11")
        {
            civilian11.SetActive(false);
            p11.SetActive(true);  
        }
        else if (other.gameObject.tag == "p22")
        {
            civilian22.SetActive(false);
            p22.SetActive(true);
        }
        else if (other.gameObject.tag == "p4")
        {
            civilian4.SetActive(false);
            p4.SetActive(true);
            StartCoroutine("outcamera");
        }
        else if (other.gameObject.tag == "p3")
        {
            upercam.GetComponent<RCCCarCamera>().enabled = true;
            upercam.GetComponent<camrotate2>().enabled = true;
            upercam2.GetComponent<RCCCarCamera>().enabled = true;
            upercam2.GetComponent<camrotate2>().enabled = true;
            civilian3.SetActive(false);
            p3.SetActive(true);
        }
        else if (other.gameObject.tag == "p44")
        {
            civilian44.SetActive(false);
            p44.SetActive(true);  
        }
        else if (other.gameObject.tag == "p444")
        {
            civilian444.SetActive(false);
            p444.SetActive(true);
        }
        else if (other.gameObject.tag == "p6")
        {
            civilian6.SetActive(false);
            p6.SetActive(true);
            StartCoroutine("outcamera");
        }
        else if (other.gameObject.tag == "p5")
        {
            upercam.GetComponent<RCCCarCamera>().enabled = true;
            upercam.GetComponent<camrotate2>().enabled = true;
            upercam2.GetComponent<RCCCarCamera>().enabled = true;
            upercam2.GetComponent<camrotate2>().enabled = true;
            civilian5.SetActive(false);
            p5.SetActive(true);
        }
        else if (other.gameObject.tag == "p55")
        {
            civilian55.SetActive(false);
            p55.SetActive(true);  
        }
        else if (other.gameObject.tag == "p66")
        {
            civilian66.SetActive(false);
            p66.SetActive(true);
        }
        else if (other.gameObject.tag == "p8")
        {
            civilian8.SetActive(false);
            p8.SetActive(true);
            StartCoroutine("outcamera");
        }
        else if (other.gameObject.tag == "p7")
        {
            upercam.GetComponent<RCCCarCamera>().enabled = true;
            upercam.GetComponent<camrotate2>().enabled = true;
            upercam2.GetComponent<RCCCarCamera>().enabled = true;
            upercam2.GetComponent<camrotate2>().enabled = true;
            civilian7.SetActive(false);
            p7.SetActive(true);
        }
    }
    IEnumerator outcamera()
    {

        // Timeline from the trigger: at 2 s the door opens and the camera switches, at 3 s rb is
        // released, and at 18 s the door closes.
        yield return new WaitForSeconds(2);
        if (Levels.levelnum == 14 || Levels.levelnum == 15||Levels.levelnum==17)
        { outcam2.SetActive(true); }
        else
        { outcam.SetActive(true); }

        // The animator is enabled before SetBool so that the door transition can play.
        door1.enabled = true;
        door1.SetBool("door1", true);
        // Deactivating the upper cameras also stops the components enabled in the odd-tag
        // branches.
        upercam.SetActive(false);
        upercam2.SetActive(false);

        yield return new WaitForSeconds(1);
        rb.isKinematic = false;
        // Both outside cameras are turned off, whichever one was shown.
        outcam.SetActive(false);
        outcam2.SetActive(false);

        yield return new WaitForSeconds(15);
        door1.enabled = true;
        // Resetting the bool lets the animator take the door back to closed.
        door1.SetBool("door1", false);

    }
}
