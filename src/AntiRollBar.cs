/*
 * Each physics step, pushes the rigidbody up at the more compressed wheel of a pair and down at
 * the other, in proportion to how much their suspension travel differs.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Vehicle/AntiRollBar")]
public class AntiRollBar : MonoBehaviour {
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll;
    public AntiRollBar() {
        this.AntiRoll = 5000;
    }
    
    public virtual void FixedUpdate() {
        var hit = default(WheelHit);
        var travelL = 1f;
        var travelR = 1f;
        var groundedL = WheelL.GetGroundHit(out hit);
        if (groundedL) {
            // Travel is 0 when the suspension is fully compressed and 1 when it is fully extended;
            // a wheel off the ground keeps 1.
            travelL = ((-this.WheelL.transform.InverseTransformPoint(hit.point).y - this.WheelL.radius) / this.WheelL.suspensionDistance);
        }
        var groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR) {
            travelR = ((-this.WheelR.transform.InverseTransformPoint(hit.point).y - this.WheelR.radius) / this.WheelR.suspensionDistance);
        }
        // Example: travel of 0.3 on the left and 0.7 on the right, with AntiRoll 5000, gives
        // -2000, which lifts the left side by 2000.
        var antiRollForce = ((travelL - travelR) * AntiRoll);
        if (groundedL) {
            rigidbody.AddForceAtPosition((this.WheelL.transform.up * -antiRollForce), this.WheelL.transform.position);
        }
        if (groundedR) {
            rigidbody.AddForceAtPosition((this.WheelR.transform.up * antiRollForce), this.WheelR.transform.position);
        }
    }
}
