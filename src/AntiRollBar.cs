/*
 * Each physics step, measures how far a left and right wheel's suspension is extended and pushes
 * the body down at the more extended wheel and up at the other, resisting roll.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll = 5000.0f;

    void FixedUpdate()
    {
        WheelHit hit;
        // Travel runs from 0 when fully compressed to 1 at full extension; a wheel off the ground
        // keeps 1, as if hanging fully out.
        float travelL = 1.0f;
        float travelR = 1.0f;

        bool groundedL = WheelL.GetGroundHit(out hit);
        if (groundedL)
        {
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
        }

        bool groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
        {
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
        }

        // Example: travelL 0.6, travelR 0.2 and AntiRoll 5000 give 2000, so the left wheel point
        // is pushed down by 2000 and the right up by 2000; an airborne wheel gets no force.
        float antiRollForce = (travelL - travelR) * AntiRoll;

        if (groundedL)
        {
            GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        }
        if (groundedR)
        {
            GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
        }
    }
}
