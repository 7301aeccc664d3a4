/*
 * Exercises the touch and mouse steering wheels, the joysticks, the joystick-driven camera and the
 * tap buttons for camera view, gear and sound by driving each script through scene frames. Each
 * test adds components and runs one Step so they initialise. It then feeds touches, mouse state or
 * taps and checks fields, recorded GUI draws or transforms after the following steps. Screen
 * positions count up from the bottom, while recorded GUI rectangles count down from the top, so y
 * values flip against a height of 720.
 */
using System;
using UnityEngine;
using Xunit;

public class ControlTests : Scene
{
    /// <summary>
    /// Applies a System.Numerics matrix, as recorded for a GUI draw, to a Unity point; Transform
    /// treats the point as a row vector with the translation in the fourth row.
    /// </summary>
    static Vector3 Drawn(System.Numerics.Matrix4x4 matrix, Vector3 point)
    {
        var drawn = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), matrix);
        return new Vector3(drawn.X, drawn.Y, drawn.Z);
    }

    /// <summary>
    /// The grabbing finger starts 106 pixels above the centre and moves to 106 pixels right of it,
    /// a quarter turn, so the tilt is 90 of the 120 allowed degrees, 0.75; dragging below the
    /// centre goes past 120 degrees and stays at 1.
    /// </summary>
    [Fact]
    public void DireksiyonAndroid_TurnsWithTheFingerThatGrabbedItAndReturnsWhenLetGo()
    {
        var wheel = Add<DireksiyonAndroid>("Direksiyon");
        wheel.maksimumDonusAcisi = 120;
        wheel.direksiyonTexture = new Texture2D();
        Step();
        // On this screen the wheel is 288 pixels wide, bottom left, centred at (154, 144).
        Touches(Finger(TouchPhase.Began, new Vector2(154, 250), 3));
        Step();
        Touches(Finger(TouchPhase.Moved, new Vector2(260, 144), 3));
        Step();
        Near(90f / 120, wheel.EgimiAl());
        Touches(Finger(TouchPhase.Moved, new Vector2(160, 40), 3));
        Step();
        Near(1, wheel.EgimiAl());

        // The wheel's 288-pixel square starts at x 10 and GUI y 432, so its centre (154, 576) is
        // screen y 144 measured from the top.
        var draw = GUI.draws[GUI.draws.Count - 1];
        Assert.Same(wheel.direksiyonTexture, draw.image);
        Assert.Equal(new Rect(10, 432, 288, 288), draw.position);
        var centre = new Vector3(154, 576, 0);
        // The matrix turns the texture about its own centre by the full 120 degrees, so the centre
        // stays put and a point 100 pixels to its right lands at 120 degrees on a circle of radius
        // 100.
        Near(centre, Drawn(draw.matrix, centre));
        var turned = 120 * MathF.PI / 180;
        Near(centre + new Vector3(MathF.Cos(turned), MathF.Sin(turned), 0) * 100, Drawn(draw.matrix, centre + new Vector3(100, 0, 0)));
        // The wheel puts the GUI matrix back to identity after drawing, so later GUI calls are not
        // rotated.
        Assert.Equal(System.Numerics.Matrix4x4.Identity, GUI.matrix);

        Touches(Finger(TouchPhase.Ended, new Vector2(160, 40), 3));
        Step();
        Touches();
        // With no finger down, a tenth of a second brings the wheel from 120 back to 100 degrees.
        Step(1, 0.1f);
        Near(100f / 120, wheel.EgimiAl());
    }

    /// <summary>
    /// The mouse wheel reports degrees rather than a fraction, negative for this turn to the right:
    /// a press 100 pixels above the centre dragged to 100 pixels right of it gives -90, and a tenth
    /// of a second after release brings it 20 degrees back to -70.
    /// </summary>
    [Fact]
    public void Direksiyon_TurnsWithTheMouseWhileItsButtonIsHeld()
    {
        var wheel = Add<Direksiyon>("Direksiyon");
        Step();
        // On this screen the wheel is centred at (627, 203).
        Input.mousePosition = new Vector3(627, 303, 0);
        Input.mouseButtonsDown.Add(0);
        Step();
        Input.mousePosition = new Vector3(727, 203, 0);
        Step();
        Near(-90, wheel.EgimiAl());
        Input.mouseButtonsUp.Add(0);
        Step();
        Step(1, 0.1f);
        Near(-70, wheel.EgimiAl());
    }

    /// <summary>
    /// Adds a joystick with a texture assigned before its first Step.
    /// </summary>
    static Joystick Stick(string name)
    {
        var stick = Add<Joystick>(name);
        stick.joystickTexture = new Texture2D();
        return stick;
    }

    /// <summary>
    /// The three sticks overlap, so one finger drives them all. The knob offset (44, 28) from the
    /// centre (256, 172) is divided by 128, and an axis the mode excludes reads 0. A finger 344
    /// pixels to the right is limited to (1, 0).
    /// </summary>
    [Fact]
    public void Joystick_Fixed_GivesTheKnobsOffsetOnItsAxesAndZeroWhenLetGo()
    {
        var both = Stick("both");
        var onlyX = Stick("x");
        onlyX.hareketEkseni = HareketModu.SadeceX;
        var onlyY = Stick("y");
        onlyY.hareketEkseni = HareketModu.SadeceY;
        Step();
        // On this screen each sits 192 pixels from the left and 108 from the bottom, centred at
        // (256, 172).
        Touches(Finger(TouchPhase.Began, new Vector2(300, 200)));
        Step();
        Assert.Equal(new Vector2(44f / 128, 28f / 128), both.sonuc);
        Assert.Equal(new Vector2(44f / 128, 0), onlyX.sonuc);
        Assert.Equal(new Vector2(0, 28f / 128), onlyY.sonuc);
        Touches(Finger(TouchPhase.Moved, new Vector2(600, 172)));
        Step();
        Assert.Equal(new Vector2(1, 0), both.sonuc);
        Touches();
        Step();
        Assert.Equal(Vector2.zero, both.sonuc);
    }

    /// <summary>
    /// A dynamic stick ignores the touch at x 300 and stays invisible, but a touch at x 1000
    /// centres its 128-pixel square under the finger, at GUI y 720 - 300. A 64-pixel drag is half
    /// the range, giving 0.5. Its alpha moves by 0.5 per tenth of a second, up to 1 while held and
    /// back down after release.
    /// </summary>
    [Fact]
    public void Joystick_Dynamic_IsPlacedOnlyOnTheRightHalfAndFades()
    {
        var stick = Stick("joystick");
        stick.dinamikKonumlandir = true;
        Step();
        Touches(Finger(TouchPhase.Began, new Vector2(300, 300)));
        Step(1, 0.1f);
        Assert.Equal(0, GUI.draws[GUI.draws.Count - 1].color.a);

        Touches(Finger(TouchPhase.Began, new Vector2(1000, 300), 1));
        Step(1, 0.1f);
        var draw = GUI.draws[GUI.draws.Count - 1];
        Assert.Equal(new Rect(1000 - 64, 720 - 300 - 64, 128, 128), draw.position);
        Near(0.5f, draw.color.a);
        Touches(Finger(TouchPhase.Moved, new Vector2(1000, 364), 1));
        Step(1, 0.1f);
        Assert.Equal(new Vector2(0, 0.5f), stick.sonuc);
        Near(1, GUI.draws[GUI.draws.Count - 1].color.a);
        Touches();
        Step(1, 0.1f);
        Assert.Equal(Vector2.zero, stick.sonuc);
        Near(0.5f, GUI.draws[GUI.draws.Count - 1].color.a);
    }

    /// <summary>
    /// KameraHareket sits on the joystick's object. The pivot snaps onto the tractor, 5 units ahead
    /// of the camera. A full upward stick for half a second raises the camera 40 degrees around the
    /// pivot at the same 5-unit distance; a full left stick for half a second turns the pivot 40
    /// degrees about the vertical axis.
    /// </summary>
    [Fact]
    public void KameraHareket_FollowsTheTractorAndTurnsWithTheJoystick()
    {
        var tractor = new GameObject("Tractor");
        tractor.transform.position = new Vector3(10, 0, 5);
        var camera = Add<Camera>("camera");
        camera.gameObject.tag = "MainCamera";
        camera.transform.position = new Vector3(10, 0, 0);
        var pivot = Stick("pivot").gameObject;
        pivot.AddComponent<KameraHareket>();
        Step();
        Near(tractor.transform.position, pivot.transform.position);

        var angle = 40 * MathF.PI / 180;
        Touches(Finger(TouchPhase.Began, new Vector2(256, 200)));
        // A zero-length frame registers the finger without turning anything, so all turning comes
        // from the half-second frames that follow.
        Step(1, 0);
        // 228 pixels above the centre is beyond the 128-pixel range, so the stick reads full up.
        Touches(Finger(TouchPhase.Moved, new Vector2(256, 400)));
        Step(1, 0.5f);
        Near(new Vector3(10, 5 * MathF.Sin(angle), 5 - 5 * MathF.Cos(angle)), camera.transform.position);
        Touches(Finger(TouchPhase.Moved, new Vector2(100, 172)));
        Step(1, 0.5f);
        Near(new Vector3(MathF.Cos(angle), 0, -MathF.Sin(angle)), pivot.transform.right);
    }

    /// <summary>
    /// Each tap moves to the next of arka, on, top and ust, and only the current view is active;
    /// the fifth expected view, arka again, checks the wrap after ust.
    /// </summary>
    [Fact]
    public void Kameracontrol_EachTapMovesToTheNextView()
    {
        var control = Add<kameracontrol>("camera control");
        var button = Button("kamera", 0.9f, 0.8f);
        control.arka = new GameObject("arka");
        control.on = new GameObject("on");
        control.top = new GameObject("top");
        control.ust = new GameObject("ust");
        var views = new[] { control.arka, control.on, control.top, control.ust, control.arka };
        Step();
        foreach (var view in views)
        {
            Assert.Equal(new[] { view }, Array.FindAll(views[..4], v => v.active));
            Tap(button);
        }
    }

    /// <summary>
    /// The forward texture shows first and each tap swaps between the two.
    /// </summary>
    [Fact]
    public void Vites_TapSwapsTheGearTexture()
    {
        var button = Button("vites", 0.6f, 0.1f);
        var gear = button.gameObject.AddComponent<vites>();
        gear.ilerivites = new Texture2D();
        gear.gerivites = new Texture2D();
        Step();
        Assert.Same(gear.ilerivites, button.texture);
        Tap(button);
        Assert.Same(gear.gerivites, button.texture);
        Tap(button);
        Assert.Same(gear.ilerivites, button.texture);
    }

    /// <summary>
    /// The engine plays after the first Step; each tap pauses or resumes it and swaps the texture
    /// to match.
    /// </summary>
    [Fact]
    public void Sound_TapPausesAndPlaysTheEngine()
    {
        var button = Button("SOUND", 0.1f, 0.8f);
        var toggle = button.gameObject.AddComponent<sound>();
        toggle.soundon = new Texture2D();
        toggle.soundoff = new Texture2D();
        toggle.Engine = Add<AudioSource>("engine");
        Step();
        Assert.Same(toggle.soundon, button.texture);
        Assert.True(toggle.Engine.isPlaying);
        Tap(button);
        Assert.Same(toggle.soundoff, button.texture);
        Assert.False(toggle.Engine.isPlaying);
        Tap(button);
        Assert.Same(toggle.soundon, button.texture);
        Assert.True(toggle.Engine.isPlaying);
    }
}
