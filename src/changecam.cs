/*
 * Toggles between two camera objects: whichever one is active is turned off and the other turned
 * on. If neither is active, the call does nothing. If both are active, rcc2 is turned off and rcc1
 * is kept.
 */
using UnityEngine;

public class changecam : MonoBehaviour
{
   public GameObject rcc1;

    public GameObject rcc2;

    public void ChangeCamera()
    {
        if (rcc2.activeSelf)
        {
            rcc1.SetActive(true);

            rcc2.SetActive(false);
            print("haha");
        }
        else if (rcc1.activeSelf)
        {
            print("hehe");

            rcc2.SetActive(true);

            rcc1.SetActive(false);
        }
          else
        {
           
        }
    }
}
