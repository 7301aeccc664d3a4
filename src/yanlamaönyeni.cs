/*
 * Follows a wheel's ground contact and sets that wheel's sideways friction stiffness from its slip
 * each frame. The thresholds and values match yanlamaön: stiffness is 0.04 from a slip of 0.85 up
 * and 0.05 below it. Each class holds its own copy of these numbers.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class yanlamaönyeni : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        var hit = new RaycastHit();
        var lastPoint = this.CorrespondingCollider.transform.TransformPoint(this.CorrespondingCollider.center);
        // A ray runs down from the wheel centre for suspension plus radius. A hit lifts the object
        // one radius above the ground; a miss leaves it at full suspension travel.
        if (Physics.Raycast(lastPoint, -this.CorrespondingCollider.transform.up, out hit, this.CorrespondingCollider.suspensionDistance + this.CorrespondingCollider.radius))
        {
            this.transform.position = hit.point + this.CorrespondingCollider.transform.up * this.CorrespondingCollider.radius;
        }
        else
        {
            this.transform.position = lastPoint - this.CorrespondingCollider.transform.up * this.CorrespondingCollider.suspensionDistance;
        }
        
        var correspondingGroundHit = new WheelHit();
        this.CorrespondingCollider.GetGroundHit(out correspondingGroundHit);
        // A slip of exactly 0.85 takes this branch, so the else-if below takes every lower slip.
        if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) >= 0.85f)
        {
            // WheelFrictionCurve is a struct, so the copy has to be assigned back before the
            // change reaches the wheel.
            var slidingFriction = this.CorrespondingCollider.sidewaysFriction;
            slidingFriction.stiffness = 0.04f;
            this.CorrespondingCollider.sidewaysFriction = slidingFriction;
        }
        else if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) <= 0.85f)
        {
            var gripFriction = this.CorrespondingCollider.sidewaysFriction;
            gripFriction.stiffness = 0.05f;
            this.CorrespondingCollider.sidewaysFriction = gripFriction;
        }
    }
}
