/*
 * Each frame keeps this object at a wheel's ground contact point and shows a skid mark object
 * while the wheel slides sideways. Update places the object first, then reads the wheel's slip and
 * switches the mark on or off.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SkidMarks2 : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    
    public GameObject skidMarkPrefab;
    
    public virtual void Start()
    {
        this.skidMarkPrefab.gameObject.active = false;
    }
    
    public virtual void Update()
    {
        var hit = new RaycastHit();
        var lastPoint = this.CorrespondingCollider.transform.TransformPoint(this.CorrespondingCollider.center);
        // The ray starts at the wheel centre and reaches as far as a fully extended wheel. With
        // suspension 0.2 and radius 0.4 the ray is 0.6 long, and ground 0.5 below puts the object
        // 0.1 below the centre.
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
        // Slip above 0.8 shows the mark and slip of 0.75 or less hides it. Between the two bounds
        // the mark keeps its last state, so it does not flicker near a single bound.
        if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) > 0.8f)
        {
            this.skidMarkPrefab.gameObject.active = true;
        }
        else if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) <= 0.75f)
        {
            this.skidMarkPrefab.gameObject.active = false;
        }
    }
}
