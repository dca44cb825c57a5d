/*
 * Empty MonoBehaviour with only an explicit parameterless constructor and no behavior.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Dragable : MonoBehaviour
{
    public Dragable()
    {
        
    }

}
