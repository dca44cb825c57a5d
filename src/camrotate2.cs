/*
 * Spins the object every frame. Only the z angle is scaled by frame time, so x and y turn by a
 * fixed degree per frame.
 */
using UnityEngine;

public class camrotate2 : MonoBehaviour
{
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(-1, -1, -1 * Time.deltaTime);

    }
}
