/*
 * The same spin as camrotate2, with 0.7 degree steps. x and y turn by that amount per frame, and z
 * turns by it per second.
 */
using UnityEngine;

public class cemerarotation : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       transform.Rotate(-0.7f, -0.7f, -0.7f * Time.deltaTime);
             
    }
}
