using System;
using UnityEngine;
using Xunit;

public class CarTests : Scene
{
    GUITexture gas, brake, gear;
    DireksiyonAndroid steering;
    WheelCollider[] wheels;
    WheelCollider FL => wheels[0];
    WheelCollider FR => wheels[1];
    WheelCollider RL => wheels[2];
    WheelCollider RR => wheels[3];

    /// <summary>
    /// The brake starts at x 0.5, which is neither place the drift car puts it. The drift tests can
    /// therefore see it moved: to 0.7626877 with the on-screen wheel, or to 0.1 with tilt.
    /// </summary>
    public CarTests()
    {
        gas = Button("GasPedal", 0.85f, 0.1f);
        brake = Button("BrakePedal", 0.5f, 0.1f);
        gear = Button("vites", 0.6f, 0.1f);
        steering = Add<DireksiyonAndroid>("Direksiyon");
        wheels = new[] { Add<WheelCollider>("FL"), Add<WheelCollider>("FR"), Add<WheelCollider>("RL"), Add<WheelCollider>("RR") };
    }

    // The parts both cars have, set as the Inspector sets them.
    T Car<T>(string name) where T : MonoBehaviour, new()
    {
        var car = Add<T>(name);
        car.gameObject.AddComponent<Rigidbody>();
        car.gameObject.AddComponent<AudioSource>();
        dynamic parts = car;
        parts.Wheel_FL = FL;
        parts.Wheel_FR = FR;
        parts.Wheel_RL = RL;
        parts.Wheel_RR = RR;
        parts.GearRatio = new[] { 4f, 2.5f, 1.5f };
        parts.COM = new GameObject("COM").transform;
        parts.vites = gear;
        parts.skidAudio = Add<AudioSource>(name + " skid");
        return car;
    }

    CarControl PlainCar()
    {
        var car = Car<CarControl>("Car");
        car.Finished = new GameObject("Finished");
        return car;
    }

    CarControldrift DriftCar()
    {
        var car = Car<CarControldrift>("Drift car");
        car.blow = Add<AudioSource>("blow");
        car.direksiyon = new GameObject("direksiyon");
        return car;
    }

    // Grabs the steering wheel (centre 154, 144 on this screen) at its top, turns it a quarter to
    // the right and holds it there.
    void TurnWheel()
    {
        Touches(Finger(TouchPhase.Began, new Vector2(154, 250), 5));
        Step();
        Touches(Finger(TouchPhase.Moved, new Vector2(260, 144), 5));
        Step();
        Touches(Finger(TouchPhase.Stationary, new Vector2(260, 144), 5));
        Step();
    }

    [Fact]
    public void CarControl_DrivesFromThePedalsTheGearButtonAndTheSteeringWheel()
    {
        PlainCar();
        Step();
        Tap(gear);
        Touches(Finger(TouchPhase.Began, Centre(gas)));
        Step();
        // With gas alone the plain car is expected to give each rear wheel 150 (600 / 4) and to
        // brake each front at 90.
        Near(600 / 4f, RL.motorTorque);
        Near(600 / 4f, RR.motorTorque);
        Near(90, FL.brakeTorque);
        Near(90, FR.brakeTorque);

        // A second finger on the brake is expected to brake the rears at 850 in the frame it goes
        // down; lifting it drops them back to 0.
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Began, Centre(brake), 1));
        Step();
        Near(850, RL.brakeTorque);
        Near(850, RR.brakeTorque);
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Ended, Centre(brake), 1));
        Step();
        Near(0, RL.brakeTorque);
        Near(0, RR.brakeTorque);

        TurnWheel();
        // The plain car is expected to steer both fronts at ten times the wheel's EgimiAl reading.
        Assert.True(steering.EgimiAl() > 0);
        Near(10 * steering.EgimiAl(), FL.steerAngle);
        Near(10 * steering.EgimiAl(), FR.steerAngle);
    }

    [Fact]
    public void CarControldrift_DrivesAllFourWheelsForwardAndSteersWithTheOnScreenWheel()
    {
        // This is set before the first Step so the drift car starts with it. True is expected to
        // show the on-screen wheel and move the brake pedal to 0.7626877.
        gamemode.mode = true;
        var car = DriftCar();
        Step();
        Assert.True(car.direksiyon.active);
        Near(0.7626877f, brake.transform.position.x);

        Touches(Finger(TouchPhase.Began, Centre(gas)));
        Step();
        // Unlike the plain car, gas alone is expected to drive every wheel at 150 and to brake
        // none.
        foreach (var wheel in wheels)
        {
            Near(600 / 4f, wheel.motorTorque);
            Near(0, wheel.brakeTorque);
        }
        // The brake pedal holds the rears while the gas is held, until a finger lifts.
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Began, Centre(brake), 1));
        // The rears are checked at 600 only after the brake finger has gone from Began to
        // Stationary, so the brake takes two frames here.
        Step();
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Stationary, Centre(brake), 1));
        Step();
        Near(600, RL.brakeTorque);
        Near(600, RR.brakeTorque);
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Ended, Centre(brake), 1));
        Step();
        Near(0, RL.brakeTorque);
        TurnWheel();
        Assert.True(steering.EgimiAl() > 0);
        Near(10 * steering.EgimiAl(), FL.steerAngle);
        Near(10 * steering.EgimiAl(), FR.steerAngle);

        // At a speed of 50, no wheel is expected to get motor torque.
        car.rigidbody.velocity = new Vector3(50, 0, 0);
        Step();
        foreach (var wheel in wheels)
        {
            Near(0, wheel.motorTorque);
        }

        car.rigidbody.velocity = new Vector3(0, 0, 0);
        // RR keeps rpm 0 while the other three turn at 1000. The car is expected to shift from
        // gear 0 to gear 1 and play the blow sound.
        FL.rpm = FR.rpm = RL.rpm = 1000;
        Step();
        Assert.Equal(1, car.CurrentGear);
        Assert.True(car.blow.isPlaying);
    }

    [Fact]
    public void CarControldrift_SteersByTiltWithTheWheelHidden()
    {
        // In tilt mode the wheel object is expected to be hidden and the brake pedal moved to 0.1.
        gamemode.mode = false;
        var car = DriftCar();
        Step();
        Assert.False(car.direksiyon.active);
        Near(0.1f, brake.transform.position.x);

        Input.acceleration = new Vector3(0.3f, 0, 0);
        // At y 700 this finger is above every button, since they all span y 72 to 200. A tilt of
        // 0.3 is expected to steer both fronts 6 degrees.
        Touches(Finger(TouchPhase.Stationary, new Vector2(700, 700)));
        Step();
        Near(2 * 10 * 0.3f, FL.steerAngle);
        Near(2 * 10 * 0.3f, FR.steerAngle);
    }

    [Fact]
    public void CarControldrift_GripFollowsTheDrag()
    {
        var car = DriftCar();
        Step();
        // Each case replaces every wheel's sideways curve (rear value, slip 1) and forward curve
        // (stiffness), then checks one frame. A front slip still at 1 means untouched. At drag
        // 0.05 the rear value 0.5 is expected to fall to 0.482 and the front slip to 0.975. At
        // drag 0.08 the stiffness is expected to fall from 0.1 to 0.07 and stay there. At drag 0.5
        // the rear value is expected to rise from 0.5 to 0.52, the slip to go to 2 and the
        // stiffness to rise from 0.05 to 0.06.
        void Case(float drag, float rearValue, float stiffness, float rearAfter, float slipAfter, float stiffnessAfter)
        {
            foreach (var wheel in wheels)
            {
                wheel.sidewaysFriction = new WheelFrictionCurve { asymptoteValue = rearValue, asymptoteSlip = 1 };
                wheel.forwardFriction = new WheelFrictionCurve { stiffness = stiffness };
            }
            car.rigidbody.drag = drag;
            Step();
            foreach (var rear in new[] { RL, RR })
            {
                Near(rearAfter, rear.sidewaysFriction.asymptoteValue);
            }
            foreach (var front in new[] { FL, FR })
            {
                Near(slipAfter, front.sidewaysFriction.asymptoteSlip);
                Near(stiffnessAfter, front.forwardFriction.stiffness);
            }
        }
        Case(0.05f, 0.5f, 0.1f, 0.482f, 0.975f, 0.1f);
        Case(0.08f, 0.09f, 0.1f, 0.09f, 1, 0.07f);
        Case(0.08f, 0.09f, 0.07f, 0.09f, 1, 0.07f);
        Case(0.5f, 0.5f, 0.05f, 0.52f, 2, 0.06f);
        Case(0.5f, 1.2f, 0.12f, 1.2f, 1, 0.12f);
        // At drag 3 only the forward stiffness is expected to change, from 0.05 to 0.06.
        Case(3, 0.5f, 0.05f, 0.5f, 1, 0.06f);
    }

    [Fact]
    public void ShiftGears_OfBothCars_TakesTheRatioThatBringsTheEngineBackInRange()
    {
        // Both cars hold the same four wheel colliders from the constructor, so one rpm setting
        // feeds both, and each case checks that they shift alike.
        var plain = PlainCar();
        var drift = DriftCar();
        Step();
        Touches(Finger(TouchPhase.Stationary, new Vector2(700, 700)));
        void Case(int gearBefore, float rpm, int gearAfter)
        {
            plain.CurrentGear = drift.CurrentGear = gearBefore;
            FL.rpm = FR.rpm = RL.rpm = rpm;
            Step();
            Assert.Equal(gearAfter, plain.CurrentGear);
            Assert.Equal(gearAfter, drift.CurrentGear);
        }
        // From gear 0 at 1000 rpm both cars are expected to go up to gear 1, and from gear 2 at
        // 500 to come down to gear 1. At 100 they are expected to stay in gear 2. RR's rpm is
        // never set here and stays 0.
        Case(0, 1000, 1);
        Case(2, 500, 1);
        Case(2, 100, 2);
    }

    [Fact]
    public void EngineSkidAndFinishRules()
    {
        var plain = PlainCar();
        var drift = DriftCar();
        Step();
        Touches(Finger(TouchPhase.Stationary, new Vector2(700, 700)));
        // With only the fronts at 375 rpm, the plain car's pitch is expected to be 1.25; with
        // three wheels at 1000 it is expected to be 2.
        FL.rpm = FR.rpm = 375;
        Step();
        Near(1500f / 3000 + 0.75f, plain.audio.pitch);
        FL.rpm = FR.rpm = RL.rpm = 1000;
        Step();
        Near(2, plain.audio.pitch);

        // Only FR gets a ground hit, and each call replaces it before stepping. The plain car is
        // expected to skid at -1.6 and 3.1 but not at 1.5; the drift car only at 3.1.
        void Skid(float slip, bool plainSkids, bool driftSkids)
        {
            FR.groundHit = new WheelHit { sidewaysSlip = slip };
            Step();
            Assert.Equal(plainSkids, plain.skidAudio.enabled);
            Assert.Equal(driftSkids, drift.skidAudio.enabled);
        }
        Skid(-1.6f, true, false);
        Skid(3.1f, true, true);
        Skid(1.5f, false, false);

        // Only the x speed is set. Finished is expected to show at 0.3 and to hide again at 0.25.
        plain.rigidbody.velocity = new Vector3(0.3f, 0, 0);
        Step();
        Assert.True(plain.Finished.active);
        plain.rigidbody.velocity = new Vector3(0.25f, 0, 0);
        Step();
        Assert.False(plain.Finished.active);
    }

    [Fact]
    public void AntiRollBar_PushesEachGroundedWheelByTheDifferenceInTravel()
    {
        // Both wheels sit at y 0, so the tyre bottoms are at -0.4. The hits lie 0.12 and 0.04
        // below that, which is 0.6 and 0.2 of the 0.2 suspension. The test expects this 0.4
        // difference to give 2000 down on FL and 2000 up on FR, each applied at its wheel.
        var bar = Add<AntiRollBar>("Car");
        var body = bar.gameObject.AddComponent<Rigidbody>();
        bar.WheelL = FL;
        bar.WheelR = FR;
        foreach (var wheel in new[] { FL, FR })
        {
            wheel.radius = 0.4f;
            wheel.suspensionDistance = 0.2f;
        }
        FL.transform.position = new Vector3(-1, 0, 0);
        FR.transform.position = new Vector3(1, 0, 0);
        FL.groundHit = new WheelHit { point = new Vector3(-1, -0.52f, 0) };
        FR.groundHit = new WheelHit { point = new Vector3(1, -0.44f, 0) };
        Step();
        Assert.Equal(2, body.forces.Count);
        Near(new Vector3(0, -2000, 0), body.forces[0].force);
        Near(FL.transform.position, body.forces[0].position);
        Near(new Vector3(0, 2000, 0), body.forces[1].force);
        Near(FR.transform.position, body.forces[1].position);

        // With FR in the air, a single force is expected: 2000 up.
        FR.groundHit = null;
        body.forces.Clear();
        Step();
        Assert.Single(body.forces);
        Near(new Vector3(0, 2000, 0), body.forces[0].force);
    }

    [Fact]
    public void GroundFollowers_SitOnTheGroundAndLoosenGripWhileSliding()
    {
        void Case(Func<GameObject, MonoBehaviour> add, float threshold, float sliding, float grip)
        {
            // Clear empties the scene the constructor built and resets time, so only this ground,
            // wheel and follower remain for each script.
            PlayerLoop.Clear();
            var ground = Add<BoxCollider>("ground");
            ground.transform.position = new Vector3(0, -0.5f, 0);
            ground.size = new Vector3(100, 1, 100);
            var wheel = Add<WheelCollider>("wheel");
            wheel.transform.position = new Vector3(0, 0.5f, 0);
            wheel.radius = 0.4f;
            wheel.suspensionDistance = 0.3f;
            // Each of the five scripts has CorrespondingCollider but no shown common type, hence
            // dynamic.
            dynamic follower = add(new GameObject("follower"));
            follower.CorrespondingCollider = wheel;

            wheel.groundHit = new WheelHit { sidewaysSlip = threshold };
            Step();
            // The ground's top is at y 0, 0.5 below the wheel and within its 0.4 radius plus 0.3
            // travel. The follower is therefore expected 0.4 above it, and a slip equal to the
            // threshold is expected to give the sliding stiffness.
            Near(new Vector3(0, 0.4f, 0), follower.transform.position);
            Near(sliding, wheel.sidewaysFriction.stiffness);

            wheel.groundHit = new WheelHit { sidewaysSlip = -(threshold - 0.01f) };
            wheel.transform.position = new Vector3(0, 2, 0);
            Step();
            // At y 2 the ground is out of that 0.7 reach, so the follower is expected to hang the
            // full 0.3 travel below the wheel. A slip 0.01 under the threshold, negative here, is
            // expected to give the grip stiffness.
            Near(new Vector3(0, 1.7f, 0), follower.transform.position);
            Near(grip, wheel.sidewaysFriction.stiffness);
        }
        // The scripts with and without yeni are expected to behave alike: threshold 0.8 for the
        // arka pair and 0.85 for the ön pair.
        Case(o => o.AddComponent<yanlama>(), 0.33f, 0.029f, 0.095f);
        Case(o => o.AddComponent<yanlamaarka>(), 0.8f, 0.035f, 0.05f);
        Case(o => o.AddComponent<yanlamaarkayeni>(), 0.8f, 0.035f, 0.05f);
        Case(o => o.AddComponent<yanlamaön>(), 0.85f, 0.04f, 0.05f);
        Case(o => o.AddComponent<yanlamaönyeni>(), 0.85f, 0.04f, 0.05f);
    }

    [Fact]
    public void SkidMarks_ShowWhileTheTyreSlides()
    {
        // The wheel has no ground hit in the first frame, so the mark is expected to start hidden
        // and the smoke object to be at y 1.
        var wheel = Add<WheelCollider>("wheel");
        var marks = Add<SkidMarks2>("marks");
        marks.CorrespondingCollider = wheel;
        marks.skidMarkPrefab = new GameObject("mark");
        var smoke = Add<duman>("smoke marks");
        smoke.transform.position = new Vector3(0, 2, 0);
        smoke.CorrespondingCollider = wheel;
        smoke.skidMarkPrefab = new GameObject("smoke mark");
        smoke.skidSmoke = new GameObject("smoke");
        var emitter = smoke.skidSmoke.AddComponent<ParticleEmitter>();
        Step();
        Near(new Vector3(0, 1, 0), smoke.skidSmoke.transform.position);
        Assert.False(marks.skidMarkPrefab.active);

        void Slip(float slip, bool mark, bool smoking)
        {
            wheel.groundHit = new WheelHit { sidewaysSlip = slip };
            Step();
            Assert.Equal(mark, marks.skidMarkPrefab.active);
            Assert.Equal(smoking, emitter.emit);
            Assert.Equal(smoking, smoke.skidMarkPrefab.active);
        }
        // The marks are expected to turn on at 0.81 and stay on at 0.76, then turn off at 0.75 and
        // stay off at 0.78. The on point therefore lies above 0.78 and the off point between 0.75
        // and 0.76. The smoke and its mark are expected for every slip here from 0.75 up, and to
        // stop at -0.6.
        Slip(0.81f, true, true);
        Slip(0.76f, true, true);
        Slip(0.75f, false, true);
        Slip(0.78f, false, true);
        Slip(-0.6f, false, false);
    }
}
