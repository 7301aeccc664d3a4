/*
 * Drives the car like CarControl, but with all four wheels powered and tyre grip that changes with
 * speed. Start uses gamemode.mode to choose between the on-screen wheel and tilt steering, and
 * places the brake texture to match. The per-touch loop in Update sets throttle, steering, torque,
 * brakes and rigidbody.drag. After the loop, which runs every frame even without touches, that
 * drag value moves the sideways and forward friction curves up or down by a small step. ShiftGears
 * also plays the blow sound when it shifts up.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Vehicle/CarControl")]
public class CarControldrift : MonoBehaviour {
    public GUITexture GasButton;
    public GUITexture BrakeButton;
    public int motorInputTouch;
    public GUITexture vites;
    public AudioSource blow;
    public GameObject direksiyon;
    public float pitch_degeri;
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
    public CarControldrift() {
        this.EngineTorque = 600;
        this.MaxEngineRPM = 3000;
        this.MinEngineRPM = 1000;
        this.SteerAngle = 10;
        this.maxSpeed = 150;
    }
    
    public virtual void Awake() {
        // Unlike CarControl, vitesmi starts true, so the gas pedal drives forward until vites is
        // tapped.
        this.vitesmi = true;
        this.GasButton = GameObject.Find("GasPedal").guiTexture;
        this.BrakeButton = GameObject.Find("BrakePedal").guiTexture;
    }
    
    public virtual void Start() {
        this.direksiyonAndroid = ((DireksiyonAndroid)(GameObject.Find("Direksiyon").GetComponent("DireksiyonAndroid")));
        rigidbody.centerOfMass = new Vector3((this.COM.localPosition.x * transform.localScale.x),
                        (this.COM.localPosition.y * transform.localScale.y),
                        (this.COM.localPosition.z * transform.localScale.z));
        this.motorInputTouch = 0;
        this.skidAudio.enabled = false;
        // When gamemode.mode is true the wheel object is shown; otherwise it is hidden. In each
        // case the brake texture moves to its own fixed viewport position.
        if (gamemode.mode) {
            this.direksiyon.gameObject.active = true;
            this.BrakeButton.transform.position = new Vector3(0.7626877f, 0.1015453f, 0);
        }
        if ((gamemode.mode == false)) {
            this.direksiyon.gameObject.active = false;
            this.BrakeButton.transform.position = new Vector3(0.1f, 0.1015453f, 0);
        }
    }
    
    public virtual void Update() {
        var wheelHit = default(WheelHit);
        // Every step inside this loop is repeated once for each touch in the frame.
        var i = 0;
        var data = Input.touches;
        var len = data.Length;
        while ((i < len)) {
            //ac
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
            this.Speed = (rigidbody.velocity.magnitude * 3.6f);
            rigidbody.drag = (rigidbody.velocity.magnitude / 100);
            // As in CarControl, EngineRPM averages the two front wheels, while ShiftGears tests
            // the rear-left wheel.
            this.EngineRPM = (((this.Wheel_FL.rpm + this.Wheel_FR.rpm) / 2) * this.GearRatio[this.CurrentGear]);
            this.ShiftGears();
            this.motorInput = this.motorInputTouch;
            // Pitch is the RPM fraction plus pitch_degeri; a result above 3 is set to 2, and
            // values between 2 and 3 pass unchanged.
            audio.pitch = (Mathf.Abs((this.EngineRPM / this.MaxEngineRPM)) + this.pitch_degeri);
            if ((audio.pitch > 3)) {
                audio.pitch = 2f;
            }
            if (gamemode.mode) {
                this.Wheel_FL.steerAngle = (this.SteerAngle * this.direksiyonAndroid.EgimiAl());
                this.Wheel_FR.steerAngle = (this.SteerAngle * this.direksiyonAndroid.EgimiAl());
            }
            // Tilt steering scales Input.acceleration.x by twice SteerAngle, so with SteerAngle 10
            // a reading of 0.5 steers 10 degrees.
            if ((gamemode.mode == false)) {
                this.Wheel_FL.steerAngle = ((2 * this.SteerAngle)
                            * Input.acceleration.x);
                this.Wheel_FR.steerAngle = ((2 * this.SteerAngle)
                            * Input.acceleration.x);
            }
            if ((this.Speed > this.maxSpeed)) {
                this.Wheel_RL.motorTorque = 0;
                this.Wheel_RR.motorTorque = 0;
                this.Wheel_FL.motorTorque = 0;
                this.Wheel_FR.motorTorque = 0;
            }
            else {
                // All four wheels get the same torque; for example, 600 divided by ratio 3 gives
                // 200 each at full throttle.
                this.Wheel_RL.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
                this.Wheel_RR.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
                this.Wheel_FL.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
                this.Wheel_FR.motorTorque = ((this.EngineTorque / this.GearRatio[this.CurrentGear])
                            * this.motorInputTouch);
            }
            // ARKAYA HAREKET
            // The rear brakes are left to the brake pedal.
            if ((this.motorInput >= 0)) {
                this.Wheel_FL.brakeTorque = 0;
                this.Wheel_FR.brakeTorque = 0;
            }
            else {
                if ((this.motorInput < 0)) {
                    this.Wheel_FL.brakeTorque = 0;
                    this.Wheel_FR.brakeTorque = 0;
                }
            }
            this.Wheel_FR.GetGroundHit(out wheelHit);
            // The skid sound needs a front-right sideways slip above 3, twice CarControl's
            // threshold.
            if ((Mathf.Abs(wheelHit.sidewaysSlip) > 3)) {
                this.skidAudio.enabled = true;
            }
            else {
                this.skidAudio.enabled = false;
            }
            //kaydirma
            //fren
            if ((data[i].phase == TouchPhase.Began) && this.BrakeButton.HitTest(data[i].position)) {
                this.Wheel_RL.brakeTorque = 600;
                this.Wheel_RR.brakeTorque = 600;
            }
            else {
                if ((data[i].phase == TouchPhase.Ended) && (this.BrakeButton != null)) {
                    this.Wheel_RL.brakeTorque = 0;
                    this.Wheel_RR.brakeTorque = 0;
                    this.Wheel_FL.brakeTorque = 0;
                    this.Wheel_FR.brakeTorque = 0;
                }
            }
            i = (i + 1);
        }
        // The loop sets drag to speed in m/s divided by 100, so 0.1 means 10 m/s (36 km/h) and 2
        // means 200 m/s; when no touch arrived, drag keeps its last value.
        if ((rigidbody.drag <= 0.1f)) {
            // Below 10 m/s, grip is lowered one step per frame while the rear-left asymptoteValue
            // is at least 0.1, and that one wheel gates all four. WheelFrictionCurve is a struct,
            // so each curve is copied, changed and assigned back. Example: starting from 1.2, it
            // takes 62 steps of 0.018 to fall below 0.1.
            if ((this.Wheel_RL.sidewaysFriction.asymptoteValue >= 0.1f)) {
                // NORMAL KAYGANLIK
                var rearLeftCurve = this.Wheel_RL.sidewaysFriction;
                rearLeftCurve.asymptoteValue -= 0.018f;
                this.Wheel_RL.sidewaysFriction = rearLeftCurve;
                var rearRightCurve = this.Wheel_RR.sidewaysFriction;
                rearRightCurve.asymptoteValue -= 0.018f;
                this.Wheel_RR.sidewaysFriction = rearRightCurve;
                var frontLeftCurve = this.Wheel_FL.sidewaysFriction;
                frontLeftCurve.asymptoteSlip -= 0.025f;
                this.Wheel_FL.sidewaysFriction = frontLeftCurve;
                var frontRightCurve = this.Wheel_FR.sidewaysFriction;
                frontRightCurve.asymptoteSlip -= 0.025f;
                this.Wheel_FR.sidewaysFriction = frontRightCurve;
            }
        }
        else {
            // Between 10 and 200 m/s, the rear asymptoteValue rises by 0.02 per frame until the
            // rear-left one reaches 1.2, and the front asymptoteSlip is set straight to 2.
            if ((rigidbody.drag < 2)) {
                if ((this.Wheel_RL.sidewaysFriction.asymptoteValue < 1.2f)) {
                    // KAYGANLIK
                    var rearLeftCurve = this.Wheel_RL.sidewaysFriction;
                    rearLeftCurve.asymptoteValue += 0.02f;
                    this.Wheel_RL.sidewaysFriction = rearLeftCurve;
                    var rearRightCurve = this.Wheel_RR.sidewaysFriction;
                    rearRightCurve.asymptoteValue += 0.02f;
                    this.Wheel_RR.sidewaysFriction = rearRightCurve;
                    var frontLeftCurve = this.Wheel_FL.sidewaysFriction;
                    frontLeftCurve.asymptoteSlip = 2;
                    this.Wheel_FL.sidewaysFriction = frontLeftCurve;
                    var frontRightCurve = this.Wheel_FR.sidewaysFriction;
                    frontRightCurve.asymptoteSlip = 2;
                    this.Wheel_FR.sidewaysFriction = frontRightCurve;
                }
            }
        }
        // Above 12 m/s (43.2 km/h), the front forward stiffness rises by 0.01 per frame until the
        // front-left value reaches 0.12.
        if ((rigidbody.drag >= 0.12f)) {
            if ((this.Wheel_FL.forwardFriction.stiffness < 0.12f)) {
                var frontLeftForward = this.Wheel_FL.forwardFriction;
                frontLeftForward.stiffness += 0.01f;
                this.Wheel_FL.forwardFriction = frontLeftForward;
                var frontRightForward = this.Wheel_FR.forwardFriction;
                frontRightForward.stiffness += 0.01f;
                this.Wheel_FR.forwardFriction = frontRightForward;
            }
        }
        else {
            // Between 5 and 12 m/s, it drops by 0.03 while above 0.07, going for example 0.12,
            // 0.09, 0.06; at or below 5 m/s it is left alone.
            if ((rigidbody.drag > 0.05f)) {
                if ((this.Wheel_FL.forwardFriction.stiffness > 0.07f)) {
                    var frontLeftForward = this.Wheel_FL.forwardFriction;
                    frontLeftForward.stiffness -= 0.03f;
                    this.Wheel_FL.forwardFriction = frontLeftForward;
                    var frontRightForward = this.Wheel_FR.forwardFriction;
                    frontRightForward.stiffness -= 0.03f;
                    this.Wheel_FR.forwardFriction = frontRightForward;
                }
            }
        }
    }
    
    /// <summary>
    /// Uses the same gear search as CarControl, driven by the rear-left wheel's rpm; blow plays
    /// only when the upshift search finds a fitting ratio.
    /// </summary>
    public virtual void ShiftGears() {
        int AppropriateGear;
        if ((this.EngineRPM >= this.MaxEngineRPM)) {
            AppropriateGear = this.CurrentGear;
            for (var i = 0; (i < this.GearRatio.Length); i++) {
                if (((this.Wheel_RL.rpm * this.GearRatio[i]) < this.MaxEngineRPM)) {
                    this.blow.Play();
                    AppropriateGear = i;
                    this.blow.Play();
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
