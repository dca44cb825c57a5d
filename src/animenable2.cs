/*
 * A collider tagged "p3" entering this trigger swaps civilian3 for p3. After one second, endcam
 * shows for half a second, and then both endcam and frontcam are turned off. A collider tagged
 * "p4" swaps civilian4 for p4 and turns frontcam on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animenable2 : MonoBehaviour
{
public GameObject civilian3;
public GameObject civilian4;
public GameObject p3;
public GameObject p4;
    public GameObject frontcam;
    public GameObject endcam;

    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "p3")
        {
            civilian3.SetActive(false);
            p3.SetActive(true);
            StartCoroutine(endcamera());


        }
        else if (other.gameObject.tag == "p4")
        {
            civilian4.SetActive(false);
            p4.SetActive(true);
            frontcam.SetActive(true);

        }
    }
    /// <summary>
    /// Chained with endcamera1, so endcam is visible only from 1 s to 1.5 s after the trigger.
    /// </summary>
    IEnumerator endcamera()

    {
        yield return new WaitForSeconds(1);
        endcam.SetActive(true);
        StartCoroutine(endcamera1());
    }
    IEnumerator endcamera1()

    {
        yield return new WaitForSeconds(0.5f);
        endcam.SetActive(false);
        frontcam.SetActive(false);
    }

}
