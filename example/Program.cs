// The host's part for one drift level: it builds the scene as the editor would, runs frames
// through the engine stand-in's player loop and plays the device's touches and tilt.
using System;
using UnityEngine;

// The screen size is set first, because the button hit tests and the touch position below both
// scale by it.
Screen.width = 1280;
Screen.height = 720;

var gasPedal = Button("GasPedal", 0.85f, 0.1f);
Button("BrakePedal", 0.7626877f, 0.1015453f);
var vites = Button("vites", 0.6f, 0.1f);
var direksiyon = new GameObject("Direksiyon").AddComponent<DireksiyonAndroid>();
direksiyon.direksiyonTexture = new Texture2D();

var car = new GameObject("Car") { tag = "Player" };
car.AddComponent<Rigidbody>();
car.AddComponent<AudioSource>();
var carCollider = car.AddComponent<BoxCollider>();
var drift = car.AddComponent<CarControldrift>();
drift.Wheel_FL = Wheel("Wheel_FL");
drift.Wheel_FR = Wheel("Wheel_FR");
drift.Wheel_RL = Wheel("Wheel_RL");
drift.Wheel_RR = Wheel("Wheel_RR");
drift.COM = new GameObject("COM").transform;
drift.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
drift.pitch_degeri = 0.75f;
drift.vites = vites;
drift.blow = new GameObject("blow").AddComponent<AudioSource>();
drift.skidAudio = new GameObject("skid").AddComponent<AudioSource>();
drift.direksiyon = new GameObject("direksiyon");

var finish = new GameObject("Finish trigger");
finish.AddComponent<BoxCollider>();
var unlocker = finish.AddComponent<Level2unlocker>();
unlocker.Finish = Button("Finish", 0.4f, 0.5f);

// On 1280 by 720 the gas pedal covers x 1088 to 1216 and y 72 to 200. This touch at 1152, 72 is
// therefore in the middle across and on the bottom edge, which Rect.Contains still counts as
// inside.
var gas = new Touch { fingerId = 0, position = new Vector2(gasPedal.transform.position.x * Screen.width + 64, 72), phase = TouchPhase.Began };
Run("the level starts; the mode menu has not run, so tilt steers (gamemode.mode false)");
Input.touches = new[] { gas };
Run("a finger goes down on the gas pedal");
gas.phase = TouchPhase.Moved;
Input.touches = new[] { gas };
Input.acceleration = new Vector3(0.5f, 0, 0);
Run("the finger holds the gas and the device tilts right");
gas.phase = TouchPhase.Ended;
Input.touches = new[] { gas };
Input.acceleration = new Vector3(0, 0, 0);
Run("the finger lets go and the device levels");
// No finger stays down through the finish frames, so only the trigger and the time steps change
// the scene.
Input.touches = new Touch[0];
// SendMessage calls OnTriggerEnter, with the car's collider as the argument, on each MonoBehaviour
// of the finish object; the car was tagged Player when it was made.
finish.SendMessage("OnTriggerEnter", carCollider);
Run("the Player-tagged car enters the finish");
// Each of these steps moves real time by a whole second and scaled time by that times
// Time.timeScale, so a wait on real time comes due even when the scale is zero.
for (var second = 1; second <= 2; second++)
{
    PlayerLoop.Step(1);
    Console.WriteLine($"-- {second} s of real time after the finish, time scale {Time.timeScale}, the scene asked for: {Application.loadedLevelName ?? "none yet"}");
}

// Places a 128 by 128 pixel button with its bottom-left corner at x and y as shares of the screen.
// For example, the gear button at 0.6, 0.1 covers pixels 768 to 896 across and 72 to 200 up.
GUITexture Button(string name, float x, float y)
{
    var button = new GameObject(name).AddComponent<GUITexture>();
    button.transform.position = new Vector3(x, y, 0);
    button.pixelInset = new Rect(0, 0, 128, 128);
    return button;
}

// No ground hit or rpm is set, so every wheel counts as in the air with rpm 0 for the whole run.
WheelCollider Wheel(string name)
{
    var wheel = new GameObject(name).AddComponent<WheelCollider>();
    wheel.radius = 0.4f;
    wheel.suspensionDistance = 0.2f;
    return wheel;
}

void Run(string step)
{
    // One 0.02 s frame. In the first one every behaviour gets Awake, Main and Start before any
    // FixedUpdate or Update runs.
    PlayerLoop.Step(0.02f);
    Console.WriteLine("-- " + step);
    foreach (var wheel in new[] { drift.Wheel_FL, drift.Wheel_FR, drift.Wheel_RL, drift.Wheel_RR })
    {
        Console.WriteLine($"   {wheel.name}: motorTorque {wheel.motorTorque:0.##}, brakeTorque {wheel.brakeTorque:0.##}, steerAngle {wheel.steerAngle:0.##}");
    }
    // GetInt gives 0 for SavedLevel2 until some script saves a value under that key.
    Console.WriteLine($"   gear {drift.CurrentGear}, SavedLevel2 {PlayerPrefs.GetInt("SavedLevel2")}, Finish shows: {unlocker.Finish.enabled}");
}
