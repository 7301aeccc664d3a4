using System;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's side for a test: each test starts from an empty scene on a 1280 x 720 screen with
/// nothing saved, builds what it needs as the editor would, and plays the device's touches.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();
        Screen.width = 1280;
        Screen.height = 720;
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // A 100 x 100 pixel element whose bottom-left corner sits at that share of the screen.
    protected static T Element<T>(string name, float x, float y) where T : GUIElement, new()
    {
        var element = Add<T>(name);
        element.transform.position = new Vector3(x, y, 0);
        element.pixelInset = new Rect(0, 0, 100, 100);
        return element;
    }

    protected static GUITexture Button(string name, float x, float y) => Element<GUITexture>(name, x, y);

    protected static Vector2 Centre(GUIElement element) =>
        new Vector2(element.transform.position.x * Screen.width + 50, element.transform.position.y * Screen.height + 50);

    protected static void Touches(params Touch[] touches) => Input.touches = touches;

    protected static Touch Finger(TouchPhase phase, Vector2 position, int fingerId = 0) =>
        new Touch { phase = phase, position = position, fingerId = fingerId };

    // One frame with that one touch, then none.
    protected static void Touch(TouchPhase phase, Vector2 position)
    {
        Touches(Finger(phase, position));
        Step();
        Touches();
    }

    protected static void Tap(GUIElement element) => Touch(TouchPhase.Began, Centre(element));

    protected static void Step(int frames = 1, float deltaTime = 0.02f)
    {
        for (var i = 0; i < frames; i++)
        {
            PlayerLoop.Step(deltaTime);
        }
    }

    protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 1e-3f * Math.Max(1, Math.Abs(expected)));

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Near(expected.x, actual.x);
        Near(expected.y, actual.y);
        Near(expected.z, actual.z);
    }
}
