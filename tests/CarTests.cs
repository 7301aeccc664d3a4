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

    public CarTests()
    {
        gas = Button("GasPedal", 0.85f, 0.1f);
        brake = Button("BrakePedal", 0.5f, 0.1f);
        gear = Button("vites", 0.6f, 0.1f);
        steering = Add<DireksiyonAndroid>("Direksiyon");
        wheels = new[] { Add<WheelCollider>("FL"), Add<WheelCollider>("FR"), Add<WheelCollider>("RL"), Add<WheelCollider>("RR") };
    }

    CarControl PlainCar()
    {
        var car = Add<CarControl>("Car");
        car.gameObject.AddComponent<Rigidbody>();
        car.gameObject.AddComponent<AudioSource>();
        (car.Wheel_FL, car.Wheel_FR, car.Wheel_RL, car.Wheel_RR) = (FL, FR, RL, RR);
        car.GearRatio = new[] { 4f, 2.5f, 1.5f };
        car.COM = new GameObject("COM").transform;
        car.vites = gear;
        car.Finished = new GameObject("Finished");
        car.skidAudio = Add<AudioSource>("skid");
        return car;
    }

    CarControldrift DriftCar()
    {
        var car = Add<CarControldrift>("Drift car");
        car.gameObject.AddComponent<Rigidbody>();
        car.gameObject.AddComponent<AudioSource>();
        (car.Wheel_FL, car.Wheel_FR, car.Wheel_RL, car.Wheel_RR) = (FL, FR, RL, RR);
        car.GearRatio = new[] { 4f, 2.5f, 1.5f };
        car.COM = new GameObject("COM").transform;
        car.vites = gear;
        car.blow = Add<AudioSource>("blow");
        car.skidAudio = Add<AudioSource>("drift skid");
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
        Near(600 / 4f, RL.motorTorque);
        Near(600 / 4f, RR.motorTorque);
        Near(90, FL.brakeTorque);
        Near(90, FR.brakeTorque);

        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Began, Centre(brake), 1));
        Step();
        Near(850, RL.brakeTorque);
        Near(850, RR.brakeTorque);
        Touches(Finger(TouchPhase.Stationary, Centre(gas)), Finger(TouchPhase.Ended, Centre(brake), 1));
        Step();
        Near(0, RL.brakeTorque);
        Near(0, RR.brakeTorque);

        TurnWheel();
        Assert.True(steering.EgimiAl() > 0);
        Near(10 * steering.EgimiAl(), FL.steerAngle);
        Near(10 * steering.EgimiAl(), FR.steerAngle);
    }
}
