/*
 * Places this object at a wheel's ground contact each frame and, when the wheel slides sideways,
 * turns on a smoke emitter and a skid mark object together. Start hides the mark and puts the
 * smoke below this object. After that, Update moves this object and switches both effects from the
 * same slip reading.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class duman : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    
    public GameObject skidMarkPrefab;
    
    public GameObject skidSmoke;
    
    public float smokeDepth;
    
    /// <summary>
    /// The smoke offset defaults to 1 unless the Inspector stores another value.
    /// </summary>
    public duman()
    {
        this.smokeDepth = 1;
    }
    
    public virtual void Start()
    {
        this.skidMarkPrefab.gameObject.active = false;
        // The smoke moves to this object's start position and is then lowered by smokeDepth on the
        // world y axis, so an object at y 2 with depth 1 puts the smoke at y 1.
        this.skidSmoke.transform.position = this.transform.position;
        var smokePosition = this.skidSmoke.transform.position;
        smokePosition.y -= this.smokeDepth;
        this.skidSmoke.transform.position = smokePosition;
    }
    
    public virtual void Update()
    {
        var hit = new RaycastHit();
        var lastPoint = this.CorrespondingCollider.transform.TransformPoint(this.CorrespondingCollider.center);
        // The ray runs down from the wheel centre for suspension plus radius. A hit lifts the
        // object one radius above the ground; a miss leaves it at full suspension travel.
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
        // Every slip at or below 0.6 also meets the second test, so the 0.75 bound never decides:
        // above 0.6 the smoke and the mark are on, otherwise both are off.
        if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) > 0.6f)
        {
            // Emission is switched rather than a burst fired, so smoke keeps coming every frame
            // while the slip stays high.
            this.skidSmoke.particleEmitter.emit = true;
            this.skidMarkPrefab.gameObject.active = true;
        }
        else if (Mathf.Abs(correspondingGroundHit.sidewaysSlip) <= 0.75f)
        {
            this.skidSmoke.particleEmitter.emit = false;
            this.skidMarkPrefab.gameObject.active = false;
        }
    }
}
