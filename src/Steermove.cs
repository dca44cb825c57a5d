/*
 * On a left click, it casts a ray from the main camera. If the ray hits this object's own collider
 * within 100 units, the object moves to the point 100 units along the ray, not to the hit point.
 */
using UnityEngine;

public class Steermove : MonoBehaviour
{

    public  Collider coll;
    void Start()
    {
        coll = GetComponent<Collider>();
    }



    void Update()
    {

       
        if (Input.GetMouseButtonDown(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (coll.Raycast(ray, out hit, 100))
            {
                transform.position = ray.GetPoint(100);
               
            }
        }


    }
}
