/*
 * Stand-in for the SWS path-walking asset: components that hold what the scripts set; they walk no
 * path.
 */
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public bool reverse;
        public bool moveToPath;
        public bool onStart;
        public int startPoint;
    }

    public class SplineMove2 : MonoBehaviour
    {
    }
}
