/*
 * Stand-in for the RCC vehicle asset: a car controller whose steering the scripts switch off and
 * on, and a car camera. Nothing is driven or filmed; the switches are written as lines.
 */
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    bool wheel;

    public bool steering { get; private set; } = true;

    public bool steeringWheelControl
    {
        get { return wheel; }
        set
        {
            wheel = value;
            Engine.Say(gameObject.name + " steering wheel " + (value ? "on" : "off"));
        }
    }

    public void disablesteering()
    {
        Steer(false);
    }

    public void enablesteering()
    {
        Steer(true);
    }

    void Steer(bool on)
    {
        steering = on;
        Engine.Say(gameObject.name + " steering " + (on ? "on" : "off"));
    }
}

public class RCCCarCamera : MonoBehaviour
{
}
