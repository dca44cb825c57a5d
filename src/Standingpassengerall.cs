/*
 * The four-object form of the same timed swap. One second after start, part is hidden. At eleven
 * seconds, s1 to s4 are shown and p1 to p4 are hidden. It runs once, from Start, and nothing here
 * cancels it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Standingpassengerall : MonoBehaviour
{
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject s4;
    public GameObject part;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        StartCoroutine(waitfor());

    }
    IEnumerator waitfor()
    {


        yield return new WaitForSeconds(1);
        part.SetActive(false);
        yield return new WaitForSeconds(10);
        s1.SetActive(true);
        s2.SetActive(true);
        s3.SetActive(true);
        s4.SetActive(true);
        p1.SetActive(false);
        p2.SetActive(false);
        p3.SetActive(false);
        p4.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
