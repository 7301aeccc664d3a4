/*
 * Checks the menu scripts: level select, per-level play buttons, finish-line unlockers, the prefs
 * reset, mode choice, main menu, scene buttons, page arrows and the rim chooser. Saved progress is
 * kept in PlayerPrefs under "SavedLevel" plus the level number; the unlockers write it and the
 * menus read it. Scripts with numbered fields are wired by name through reflection. Types that
 * repeat one shape are driven through dynamic, so a single helper covers all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    // Sets a script's public field by name, as the Inspector does.
    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>
    /// Reads a public field by name; for an unknown name GetField returns null and the call throws.
    /// </summary>
    static T Get<T>(object script, string field) => (T)script.GetType().GetField(field).GetValue(script);

    /// <summary>
    /// Wires the locked and unlocked textures and the collider for all 24 levels, placing level n's
    /// collider at x = 2n, so level 3's sits at x 6.
    /// </summary>
    static levelkontrol LevelSelect()
    {
        var menu = Add<levelkontrol>("level select");
        for (var n = 1; n <= 24; n++)
        {
            Set(menu, $"level{n}Unlocked", Add<GUITexture>($"level{n}Unlocked"));
            Set(menu, $"level{n}Locked", Add<GUITexture>($"level{n}Locked"));
            var collider = Add<BoxCollider>($"Level{n}Collider");
            collider.transform.position = new Vector3(2 * n, 0, 0);
            Set(menu, $"level{n}Collider", collider.gameObject);
        }
        menu.loading = Add<GUITexture>("loading");
        return menu;
    }

    /// <summary>
    /// Levels 1 and 2 start open; a save for level 2 opens level 3 and one for level 23 opens level
    /// 24, while 23 itself stays locked. A locked level hides its unlocked texture, shows its
    /// locked one and deactivates its collider.
    /// </summary>
    [Fact]
    public void Levelkontrol_OpensTheLevelAfterEachSavedOne()
    {
        PlayerPrefs.SetInt("SavedLevel2", 2);
        PlayerPrefs.SetInt("SavedLevel23", 23);
        var menu = LevelSelect();
        Step();
        foreach (var (level, open) in new[] { (1, true), (2, true), (3, true), (4, false), (24, true), (23, false) })
        {
            Assert.Equal(open, Get<GUITexture>(menu, $"level{level}Unlocked").enabled);
            Assert.Equal(!open, Get<GUITexture>(menu, $"level{level}Locked").enabled);
            Assert.Equal(open, Get<GameObject>(menu, $"level{level}Collider").active);
        }
    }

    [Fact]
    public void Levelkontrol_AClickOnAnOpenLevelLoadsIt()
    {
        PlayerPrefs.SetInt("SavedLevel2", 2);
        var menu = LevelSelect();
        var camera = Add<Camera>("camera");
        camera.gameObject.tag = "MainCamera";
        Step();
        Assert.False(menu.loading.enabled);
        // Each click moves the camera and presses the mouse at one fixed screen point, so the
        // camera's position alone decides which collider is under it.
        void Click(float x, float z)
        {
            camera.transform.position = new Vector3(x, 0, z);
            Input.mousePosition = new Vector3(640, 360, 0);
            Input.mouseButtonsDown.Add(0);
            Step();
        }
        // Level 4's collider is under the first click but locked, so nothing loads; from 30 units
        // back, level 3 does not load either.
        Click(8, -10);
        Click(6, -30);
        Assert.Null(Application.loadedLevelName);
        Assert.False(menu.loading.enabled);
        // From 10 units in front of level 3's collider, the click loads "level3" and shows the
        // loading texture.
        Click(6, -10);
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.True(menu.loading.enabled);
    }

    [Fact]
    public void LevelButtons_ShowPlayOnceTheirLevelIsSaved()
    {
        // Each button type is paired with the level whose save it reads.
        var buttons = new (Func<GameObject, MonoBehaviour> add, int level)[]
        {
            (o => o.AddComponent<deneme>(), 3), (o => o.AddComponent<level10>(), 10), (o => o.AddComponent<level20>(), 20),
            (o => o.AddComponent<level30>(), 30), (o => o.AddComponent<level40>(), 40), (o => o.AddComponent<level48>(), 48),
        };
        // The saved pass runs first, and the unsaved pass writes 0 over every save, so its results
        // do not depend on the first pass.
        foreach (var saved in new[] { true, false })
        {
            PlayerLoop.Clear();
            var built = new List<dynamic>();
            foreach (var (add, level) in buttons)
            {
                PlayerPrefs.SetInt("SavedLevel" + level, saved ? level : 0);
                dynamic button = add(new GameObject("level " + level));
                button.play = new GameObject("play");
                button.on = new GameObject("on");
                built.Add(button);
            }
            Step();
            foreach (var button in built)
            {
                // A saved level shows its play object and hides "on"; an unsaved level does the
                // opposite.
                Assert.Equal(saved, (bool)button.play.active);
                Assert.Equal(!saved, (bool)button.on.active);
            }
        }
    }

    /// <summary>
    /// Looks up every Level{n}unlocker from 2 to 48 and expects 36. For each, only the collider
    /// tagged "Player" saves n, shows Finish and sets the time scale to 0. The menu loads between
    /// 1.9 and 2.1 seconds of steps, and the scale returns to 1.
    /// </summary>
    [Fact]
    public void LevelUnlockers_SaveTheLevelShowFinishAndReturnToTheirMenu()
    {
        var found = 0;
        for (var n = 2; n <= 48; n++)
        {
            var type = typeof(Level2unlocker).Assembly.GetType($"Level{n}unlocker");
            if (type == null)
            {
                continue;
            }
            found++;
            PlayerLoop.Clear();
            var trigger = new GameObject("finish line");
            // AddComponent is made generic through reflection because the type is only known at
            // run time.
            dynamic unlocker = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(trigger, null);
            GUITexture finish = unlocker.Finish = Button("Finish", 0.4f, 0.5f);
            var car = Add<BoxCollider>("car");
            car.gameObject.tag = "Player";
            Step();
            Assert.False(finish.enabled);
            // Another collider, such as a prop, ends nothing.
            trigger.SendMessage("OnTriggerEnter", Add<BoxCollider>("prop"));
            Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel" + n));
            Assert.False(finish.enabled);
            trigger.SendMessage("OnTriggerEnter", car);
            Assert.Equal(n, PlayerPrefs.GetInt("SavedLevel" + n));
            Assert.True(finish.enabled);
            Assert.Equal(0, Time.timeScale);
            Step(19, 0.1f);
            Assert.Null(Application.loadedLevelName);
            Step(2, 0.1f);
            // Levels 30, 40 and 48 return to "mainmenu", levels up to 23 to "levelmenu" and the
            // rest to "levelmenu2".
            var menu = n == 30 || n == 40 || n == 48 ? "mainmenu" : n <= 23 ? "levelmenu" : "levelmenu2";
            Assert.Equal(menu, Application.loadedLevelName);
            Assert.Equal(1, Time.timeScale);
        }
        Assert.Equal(36, found);
    }

    /// <summary>
    /// One Step of the reset script clears saved progress.
    /// </summary>
    [Fact]
    public void DeleteAllPrefs_ForgetsEverySavedLevel()
    {
        PlayerPrefs.SetInt("SavedLevel5", 5);
        Add<DeleteAllPrefs>("reset");
        Step();
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel5"));
    }

    [Fact]
    public void Gamemode_PicksTheModeAndTheSteeringAndLoadsTheLevelMenu()
    {
        var menu = Add<gamemode>("mode menu");
        menu.collectgui = Button("collect", 0.1f, 0.5f);
        menu.freegui = Button("free", 0.3f, 0.5f);
        menu.tiltgui = Button("tilt", 0.5f, 0.5f);
        menu.direksiongui = Button("direksiyon", 0.7f, 0.5f);
        menu.drift = Element<GUIText>("drift", 0.4f, 0.2f);
        menu.click = Add<AudioSource>("click");
        // The static mode is set false first so the test shows that Step sets it: free and
        // direksiyon are the defaults and mode becomes true.
        gamemode.mode = false;
        Step();
        void Shown(GUITexture one, GUITexture other)
        {
            Assert.True(one.gameObject.active);
            Assert.False(other.gameObject.active);
        }
        Shown(menu.freegui, menu.collectgui);
        Shown(menu.direksiongui, menu.tiltgui);
        Assert.True(gamemode.mode);
        // The drift label's alpha pulses as sin(time × 5).
        Near(MathF.Sin(Time.time * 5), menu.drift.color.a);

        // Pausing the click first means isPlaying can only be true if this tap started it.
        void TapWithClick(GUIElement element)
        {
            menu.click.Pause();
            Tap(element);
            Assert.True(menu.click.isPlaying);
        }
        // Tilt and direksiyon exclude each other, tilt setting mode false and direksiyon true;
        // collect and free do the same, and the drift label then loads "stagemenu" under collect
        // or "choose level" under free.
        TapWithClick(menu.tiltgui);
        Shown(menu.tiltgui, menu.direksiongui);
        Assert.False(gamemode.mode);
        TapWithClick(menu.direksiongui);
        Shown(menu.direksiongui, menu.tiltgui);
        Assert.True(gamemode.mode);
        TapWithClick(menu.collectgui);
        Shown(menu.collectgui, menu.freegui);
        TapWithClick(menu.drift);
        Assert.Equal("stagemenu", Application.loadedLevelName);
        TapWithClick(menu.freegui);
        Shown(menu.freegui, menu.collectgui);
        TapWithClick(menu.drift);
        Assert.Equal("choose level", Application.loadedLevelName);
    }

    /// <summary>
    /// The opak textures show until touched; a stationary finger over a button shows its full
    /// image, and lifting the finger restores all three.
    /// </summary>
    [Fact]
    public void Mainmenu_ShowsEachButtonsTouchedImageWhileAFingerRestsOnIt()
    {
        var menu = Add<mainmenu>("main menu");
        (menu.play, menu.playopak, menu.rate, menu.rateopak, menu.exit, menu.exitopak) =
            (new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D(), new Texture2D());
        var buttons = new[] { Button("PLAY", 0.1f, 0.5f), Button("RATE", 0.4f, 0.5f), Button("EXIT", 0.7f, 0.5f) };
        var translucent = new[] { menu.playopak, menu.rateopak, menu.exitopak };
        Step();
        Assert.Equal(translucent, buttons.Select(b => b.texture));
        foreach (var (button, touched) in new[] { (buttons[0], menu.play), (buttons[1], menu.rate), (buttons[2], menu.exit) })
        {
            Touch(TouchPhase.Stationary, Centre(button));
            Assert.Same(touched, button.texture);
            Touch(TouchPhase.Ended, Centre(button));
            Assert.Equal(translucent, buttons.Select(b => b.texture));
        }
    }

    /// <summary>
    /// Each button loads its scene only for its own phase, Stationary or Ended, and only with the
    /// finger over its element: the same phase 200 pixels to the right loads nothing.
    /// </summary>
    [Fact]
    public void SceneButtons_LoadTheirSceneOnlyOnTheirPhaseOverTheirElement()
    {
        void Case(Func<GUIElement> build, TouchPhase phase, string scene)
        {
            PlayerLoop.Clear();
            var element = build();
            Step();
            Touch(TouchPhase.Began, Centre(element));
            Touch(phase, Centre(element) + new Vector2(200, 0));
            Assert.Null(Application.loadedLevelName);
            Touch(phase, Centre(element));
            Assert.Equal(scene, Application.loadedLevelName);
        }
        Case(() =>
        {
            var button = Button("free", 0.4f, 0.4f);
            button.gameObject.AddComponent<free>();
            return button;
        }, TouchPhase.Stationary, "free");
        // A C# assignment yields the assigned value, so each lambda wires the element and returns
        // it in one expression.
        Case(() => Add<NewBehaviourScript>("back").menu = Button("menu", 0.4f, 0.4f), TouchPhase.Stationary, "MainMenu");
        Case(() => Add<driftmenu>("drift menu").drift = Element<GUIText>("drift", 0.4f, 0.4f), TouchPhase.Ended, "Sahindrift");
        Case(() => Add<geçiş2>("next page").sagok2 = Button("sagok2", 0.4f, 0.4f), TouchPhase.Ended, "levelmenu2");
        GUIText play = null;
        Case(() => Add<level1>("level 1").Play = play = Element<GUIText>("Play", 0.4f, 0.4f), TouchPhase.Ended, "2");
        // level1 also pulses its Play label's alpha in the same way.
        Near(MathF.Sin(Time.time * 5), play.color.a);
    }

    /// <summary>
    /// The right arrow hides sahne1, shows sahne2 and sets the picture to el; the left arrow undoes
    /// it; each plays the click.
    /// </summary>
    [Fact]
    public void Level2_ArrowsSwitchBetweenTheTwoPages()
    {
        var picture = Add<GUITexture>("picture");
        var pages = picture.gameObject.AddComponent<level2>();
        pages.solok = Button("left", 0.1f, 0.5f);
        pages.sagok = Button("right", 0.8f, 0.5f);
        pages.sahne1 = Element<GUIText>("sahne1", 0.4f, 0.8f);
        pages.sahne2 = Element<GUIText>("sahne2", 0.4f, 0.8f);
        pages.click = Add<AudioSource>("click");
        (pages.level1, pages.el) = (new Texture2D(), new Texture2D());
        Step();
        Assert.True(pages.sahne1.gameObject.active);
        Assert.False(pages.sahne2.gameObject.active);
        Tap(pages.sagok);
        Assert.False(pages.sahne1.gameObject.active);
        Assert.True(pages.sahne2.gameObject.active);
        Assert.Same(pages.el, picture.texture);
        Assert.True(pages.click.isPlaying);
        pages.click.Pause();
        Tap(pages.solok);
        Assert.True(pages.sahne1.gameObject.active);
        Assert.False(pages.sahne2.gameObject.active);
        Assert.Same(pages.level1, picture.texture);
        Assert.True(pages.click.isPlaying);
    }

    [Fact]
    public void Jantmenu_ChoosesOneRimForAllCarsWhileThePanelIsOpen()
    {
        var menu = Add<jantmenu>("rims");
        menu.jantcont = Button("jantcont", 0.9f, 0.8f);
        menu.tekers = new GameObject("tekers");
        // labels is indexed 1 to 4 to match the rim numbers, so index 0 stays null.
        var labels = new GUIText[5];
        for (var rim = 1; rim <= 4; rim++)
        {
            Set(menu, $"jant{rim}", labels[rim] = Element<GUIText>($"jant{rim}", 0.2f * rim, 0.1f));
            for (var car = 1; car <= 8; car++)
            {
                Set(menu, $"teker{rim}car{car}", new GameObject($"teker{rim}car{car}"));
            }
        }
        // Exactly one static jant flag is set, and on all 8 cars only that rim's wheel object is
        // active.
        void Chosen(int chosen)
        {
            Assert.Equal(new[] { chosen == 1, chosen == 2, chosen == 3, chosen == 4 }, new[] { jantmenu.jant1s, jantmenu.jant2s, jantmenu.jant3s, jantmenu.jant4s });
            for (var rim = 1; rim <= 4; rim++)
            {
                for (var car = 1; car <= 8; car++)
                {
                    Assert.Equal(rim == chosen, Get<GameObject>(menu, $"teker{rim}car{car}").active);
                }
            }
        }
        // Rim 1 and an open panel are the defaults; while jantcont has hidden the panel, touching
        // a rim label changes nothing.
        Step();
        Chosen(1);
        Assert.True(menu.tekers.active);
        Touch(TouchPhase.Ended, Centre(labels[3]));
        Chosen(3);
        Tap(menu.jantcont);
        Assert.False(menu.tekers.active);
        Touch(TouchPhase.Ended, Centre(labels[2]));
        Chosen(3);
        Tap(menu.jantcont);
        Assert.True(menu.tekers.active);
        Touch(TouchPhase.Ended, Centre(labels[2]));
        Chosen(2);
    }

    /// <summary>
    /// 8 cars × 4 rims × 4 wheels, a to d, give 128 wheel objects, all inactive; with the static
    /// choice on rim 2, one Step activates only rim 2's 32 wheels.
    /// </summary>
    [Fact]
    public void Jantstatic_ShowsTheChosenRimsWheelsOnEveryCar()
    {
        var rims = Add<jantstatic>("rims");
        var wheels = new List<(GameObject wheel, int rim)>();
        for (var car = 1; car <= 8; car++)
        {
            for (var rim = 1; rim <= 4; rim++)
            {
                foreach (var letter in "abcd")
                {
                    var wheel = new GameObject($"car{car}teker{rim}{letter}") { active = false };
                    Set(rims, wheel.name, wheel);
                    wheels.Add((wheel, rim));
                }
            }
        }
        (jantmenu.jant1s, jantmenu.jant2s, jantmenu.jant3s, jantmenu.jant4s) = (false, true, false, false);
        Step();
        foreach (var (wheel, rim) in wheels)
        {
            Assert.Equal(rim == 2, wheel.active);
        }
    }
}
