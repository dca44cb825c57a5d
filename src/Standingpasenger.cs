/*
 * One second after start it hides part. Ten seconds after that it shows s1 and s2 and hides p1 and
 * p2, swapping one pair of objects for the other once per scene start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Standingpasenger : MonoBehaviour
{public GameObject p1;
public GameObject p2;
public GameObject s1;
public GameObject s2;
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
        p1.SetActive(false);
        p2.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
