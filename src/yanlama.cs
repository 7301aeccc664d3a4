/*
 * Keeps this object at a wheel's ground contact and switches that wheel between two sideways
 * friction stiffness values depending on how much it slides. When the slip reaches 0.33 the wheel
 * gets the low value 0.029. Otherwise it gets 0.095, so it slides freely once slipping and grips
 * when not.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class yanlama : MonoBehaviour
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
        // A slip of exactly 0.33 takes this branch, so the else-if below catches every other case.
        if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) >= 0.33f)
        {
            // WheelFrictionCurve is a struct, so the curve is copied, changed and written back.
            var slidingFriction = this.CorrespondingCollider.sidewaysFriction;
            slidingFriction.stiffness = 0.029f;
            this.CorrespondingCollider.sidewaysFriction = slidingFriction;
        }
        else if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) <= 0.33f)
        {
            var gripFriction = this.CorrespondingCollider.sidewaysFriction;
            gripFriction.stiffness = 0.095f;
            this.CorrespondingCollider.sidewaysFriction = gripFriction;
        }
    }
}
