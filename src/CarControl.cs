/*
 * Drives a four-wheeled car from on-screen touch buttons and the DireksiyonAndroid wheel. Awake
 * and Start look up the pedal textures and the wheel component by object name, so those objects
 * must exist in the scene. For each touch in the frame, Update reads pedal and vites taps, then
 * recomputes speed, drag, engine RPM, gear, sound, steering, torque and brakes. With no touches,
 * none of this is recomputed and the wheels keep their last settings.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Vehicle/CarControl")]
public class CarControl : MonoBehaviour {
    public GUITexture GasButton;
    public GUITexture BrakeButton;
    public int motorInputTouch;
    public GUITexture vites;
    public GameObject Finished;
    public AudioSource skidAudio;
    public WheelCollider Wheel_FL;
    public WheelCollider Wheel_FR;
    public WheelCollider Wheel_RL;
    public WheelCollider Wheel_RR;
    public float[] GearRatio;
    public int CurrentGear;
    public float EngineTorque;
    public float MaxEngineRPM;
    public float MinEngineRPM;
    public float SteerAngle;
    public Transform COM;
    public float Speed;
    public float maxSpeed;
    public bool vitesmi;
    private float EngineRPM;
    private float motorInput;
    private DireksiyonAndroid direksiyonAndroid;
    public CarControl() {
        this.EngineTorque = 600;
        this.MaxEngineRPM = 3000;
        this.MinEngineRPM = 1000;
        this.SteerAngle = 10;
        this.maxSpeed = 150;
    }
    
    public virtual void Awake() {
        this.vitesmi = false;
        this.GasButton = GameObject.Find("GasPedal").guiTexture;
        this.BrakeButton = GameObject.Find("BrakePedal").guiTexture;
    }
    
    public virtual void Start() {
        this.direksiyonAndroid = ((DireksiyonAndroid)(GameObject.Find("Direksiyon").GetComponent("DireksiyonAndroid")));
        // The center of mass is the COM child's local position multiplied per axis by the car's
        // local scale; for example, (0, -0.5, 0) on scale 2 gives (0, -1, 0).
        rigidbody.centerOfMass = new Vector3((this.COM.localPosition.x * transform.localScale.x),
                        (this.COM.localPosition.y * transform.localScale.y),
                        (this.COM.localPosition.z * transform.localScale.z));
        this.motorInputTouch = 0;
        this.skidAudio.enabled = false;
    }
    
    public virtual void Update() {
        var wheelHit = default(WheelHit);
        var i = 0;
        var data = Input.touches;
        var len = data.Length;
        while ((i < len)) {
            // ac tusu
            if (((data[i].phase == TouchPhase.Began) || (data[i].phase == TouchPhase.Moved)) && this.GasButton.HitTest(data[i].position)) {
                if (this.vitesmi) {
                    this.motorInputTouch = 1;
                }
                else {
                    this.motorInputTouch = -1;
                }
            }
            else {
                if ((data[i].phase == TouchPhase.Ended) && (this.GasButton != null)) {
                    this.motorInputTouch = 0;
                }
            }
            if ((data[i].phase == TouchPhase.Began) && this.vites.HitTest(data[i].position)) {
                if (this.vitesmi) {
                    this.vitesmi = false;
                }
                else {
                    this.vitesmi = true;
                }
            }
            // Metres per second times 3.6 gives km/h, and drag grows with speed: 20 m/s gives 72
            // km/h and a drag of 0.2.
            this.Speed = (rigidbody.velocity.magnitude * 3.6f);
            rigidbody.drag = (rigidbody.velocity.magnitude / 100);
            // Engine RPM is the mean rpm of the two front wheels times the current ratio; for
            // example, 500 rpm at ratio 4 gives 2000.
            this.EngineRPM = (((this.Wheel_FL.rpm + this.Wheel_FR.rpm) / 2) * this.GearRatio[this.CurrentGear]);
            this.ShiftGears();
            this.motorInput = this.motorInputTouch;
            audio.pitch = (Mathf.Abs((this.EngineRPM / this.MaxEngineRPM)) + 0.75f);
            if ((audio.pitch > 2)) {
                audio.pitch = 2;
            }
            // EgimiAl returns a value between -1 and 1, so steering stays within plus or minus
            // SteerAngle.
            this.Wheel_FL.steerAngle = (this.SteerAngle * this.direksiyonAndroid.EgimiAl());
            this.Wheel_FR.steerAngle = (this.SteerAngle * this.direksiyonAndroid.EgimiAl());
            if ((this.Speed > this.maxSpeed)) {
                this.Wheel_RL.motorTorque = 0;
                this.Wheel_RR.motorTorque = 0;
            }
            else {
                // Torque is divided by the ratio, while RPM is multiplied by it: with EngineTorque
                // 600 and ratio 4, each rear wheel gets 150 times the throttle sign.
                this.Wheel_RL.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
                this.Wheel_RR.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
            }
            // Front brakes hold 90 while the car is driven forward and release in reverse; at zero
            // throttle they keep their previous value.
            if ((this.motorInput > 0)) {
                this.Wheel_FL.brakeTorque = 90;
                this.Wheel_FR.brakeTorque = 90;
            }
            else {
                if ((this.motorInput < 0)) {
                    this.Wheel_FL.brakeTorque = 0;
                    this.Wheel_FR.brakeTorque = 0;
                }
            }
            this.Wheel_FR.GetGroundHit(out wheelHit);
            if ((Mathf.Abs(wheelHit.sidewaysSlip) > 1.5f)) {
                this.skidAudio.enabled = true;
            }
            else {
                this.skidAudio.enabled = false;
            }
            //ac sonu
            //fren
            if ((data[i].phase == TouchPhase.Began) && this.BrakeButton.HitTest(data[i].position)) {
                this.Wheel_RL.brakeTorque = 850;
                this.Wheel_RR.brakeTorque = 850;
            }
            else {
                if ((data[i].phase == TouchPhase.Ended) && (this.BrakeButton != null)) {
                    this.Wheel_RL.brakeTorque = 0;
                    this.Wheel_RR.brakeTorque = 0;
                }
            }
            if ((this.Speed > 1)) {
                this.Finished.gameObject.active = true;
            }
            else {
                this.Finished.gameObject.active = false;
            }
            i = (i + 1);
        }
    }
    
    /// <summary>
    /// Once EngineRPM leaves the band between min and max, picks a gear from the rear-left wheel's
    /// rpm, and keeps the current gear when no ratio fits. Shifting up takes the lowest index whose
    /// product stays under MaxEngineRPM; shifting down takes the highest index whose product
    /// exceeds MinEngineRPM. Example: ratios 4, 3 and 2 at 900 rpm give 3600, then 2700, which is
    /// under 3000, so the gear becomes 1.
    /// </summary>
    public virtual void ShiftGears() {
        int AppropriateGear;
        if ((this.EngineRPM >= this.MaxEngineRPM)) {
            AppropriateGear = this.CurrentGear;
            for (var i = 0; (i < this.GearRatio.Length); i++) {
                if (((this.Wheel_RL.rpm * this.GearRatio[i]) < this.MaxEngineRPM)) {
                    AppropriateGear = i;
                    break;
                }
            }
            this.CurrentGear = AppropriateGear;
        }
        if ((this.EngineRPM <= this.MinEngineRPM)) {
            AppropriateGear = this.CurrentGear;
            for (var j = (this.GearRatio.Length - 1); (j >= 0); j--) {
                if (((this.Wheel_RL.rpm * this.GearRatio[j]) > this.MinEngineRPM)) {
                    AppropriateGear = j;
                    break;
                }
            }
            this.CurrentGear = AppropriateGear;
        }
    }
}
