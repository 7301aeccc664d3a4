/*
 * Follows a wheel's ground contact and sets that wheel's sideways friction stiffness from its slip
 * each frame. When the slip reaches 0.8 the stiffness drops to 0.035. Below that it is 0.05, so
 * grip falls only a little once the wheel slides.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class yanlamaarka : MonoBehaviour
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
        // A slip of exactly 0.8 takes this branch, so the else-if below takes every lower slip.
        if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) >= 0.8f)
        {
            // WheelFrictionCurve is a struct, so the copy has to be assigned back before the
            // change reaches the wheel.
            var slidingFriction = this.CorrespondingCollider.sidewaysFriction;
            slidingFriction.stiffness = 0.035f;
            this.CorrespondingCollider.sidewaysFriction = slidingFriction;
        }
        else if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) <= 0.8f)
        {
            var gripFriction = this.CorrespondingCollider.sidewaysFriction;
            gripFriction.stiffness = 0.05f;
            this.CorrespondingCollider.sidewaysFriction = gripFriction;
        }
    }
}
