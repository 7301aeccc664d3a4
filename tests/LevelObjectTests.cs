/*
 * Checks the coin pickup, the donut marker, the door trigger and the two countdown clocks by
 * sending OnTriggerEnter messages and stepping time. It then reads the static score counters,
 * transforms, one-shot sounds, scene objects and the loaded scene name.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelObjectTests : Scene
{
    [Fact]
    public void Para_TurnsAndIsCollectedOnlyByAnEleman()
    {
        var coin = Add<para>("coin");
        var sound = coin.gameObject.AddComponent<AudioSource>();
        coin.coins = new AudioClip();
        var rock = Add<BoxCollider>("rock");
        var car = Add<BoxCollider>("car");
        car.gameObject.tag = "eleman";
        // The counters are static and outlive one test, so the checks compare against the values
        // read here.
        var (collected, score) = (collecting.collect, Skor.skor);
        Step(1, 0.5f);
        var turned = 30 * MathF.PI / 180;
        // Half a second turns the coin 30 degrees about its vertical axis, 60 degrees per second.
        Near(new Vector3(MathF.Cos(turned), 0, -MathF.Sin(turned)), coin.transform.right);

        coin.gameObject.SendMessage("OnTriggerEnter", rock);
        Step();
        Assert.Equal((collected, score), (collecting.collect, Skor.skor));
        Assert.Empty(sound.oneShots);

        // Only the collider tagged "eleman" collects: one coin, 25 points and one play of the
        // clip.
        coin.gameObject.SendMessage("OnTriggerEnter", car);
        Assert.Equal((collected + 1, score + 25), (collecting.collect, Skor.skor));
        Assert.Equal(new[] { coin.coins }, sound.oneShots);
        // The coin stays for nine more frames and is gone after two more.
        Step(9);
        Assert.NotNull(GameObject.Find("coin"));
        Step(2);
        Assert.Null(GameObject.Find("coin"));
    }

    [Fact]
    public void Donut_MovesTheMarkerToTheNextSpotHalfASecondAfterEachEntry()
    {
        var donut = Add<DONUT>("donut");
        donut.dm = new GameObject("dm");
        var car = Add<BoxCollider>("car");
        var spots = new[] { new Vector3(154, 0.9f, -76), new Vector3(158, 0.9f, -115), new Vector3(144, 0.9f, -141), new Vector3(133, 0.9f, -58) };
        Step();
        var before = donut.dm.transform.position;
        // Each entry moves the marker between 0.4 and 0.7 seconds later, through the four spots in
        // order; the fifth entry is held by Math.Min at index 3, so it lands on the last spot
        // again.
        for (var entry = 0; entry < 5; entry++)
        {
            donut.gameObject.SendMessage("OnTriggerEnter", car);
            Step(4, 0.1f);
            Near(before, donut.dm.transform.position);
            Step(3, 0.1f);
            before = spots[Math.Min(entry, 3)];
            Near(before, donut.dm.transform.position);
        }
    }

    [Fact]
    public void Kapianim_OpensTheDoorAndRemovesItsCollider()
    {
        var door = Add<kapianim>("door trigger");
        door.kapi = Add<Animation>("door");
        door.kapicollider = new GameObject("door collider");
        Step();
        door.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("car"));
        Assert.True(door.kapi.IsPlaying("kapi"));
        Assert.Null(GameObject.Find("door collider"));
    }

    [Fact]
    public void Countdowns_ShowTheTimeLeftAndLeaveWhenItRunsOut()
    {
        // Both countdown types share field names, so they are set through dynamic;
        // PlayerLoop.Clear empties the scene between cases.
        void Case(Func<GameObject, MonoBehaviour> add, string scene)
        {
            PlayerLoop.Clear();
            var clock = Add<GUIText>("clock");
            dynamic countdown = add(clock.gameObject);
            countdown.sure = 80f;
            GUIText timesup = countdown.timesup = Element<GUIText>("timesup", 0.4f, 0.5f);
            Step(1, 0.2f);
            Assert.False(timesup.enabled);
            Step(1, 4.2f);
            // After 4.4 seconds, 75.6 of the 80 are left, and the clock shows whole seconds,
            // 01:15.
            Assert.Equal("01:15", clock.text);
            Step(1, 76);
            Assert.Equal("00:00", clock.text);
            Assert.True(timesup.enabled);
            // At zero the clock reveals timesup and halves the time scale; the scene loads between
            // 3.8 and 4.2 seconds of further steps, and the scale returns to 1.
            Assert.Equal(0.5f, Time.timeScale);
            Step(1, 3.8f);
            Assert.Null(Application.loadedLevelName);
            Step(1, 0.4f);
            Assert.Equal(scene, Application.loadedLevelName);
            Assert.Equal(1, Time.timeScale);
        }
        Case(o => o.AddComponent<gerisayım>(), "stagemenu");
        Case(o => o.AddComponent<gerisayım2>(), "MainMenu");
    }
}
