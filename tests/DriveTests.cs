using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The delivery drive, from the program's start with keys.</summary>
public class DriveTests
{
    // From the title (progress saved: week 1, day 2) through the morning talk, the morning menu's
    // free drive (18, then 15): the departure logo starts the drive at 609, the bike lands at 669.
    static readonly string[] ToFreeDrive = { "enter@200", "enter@220", "enter@530", "downArrow@545", "enter@560", "enter@580" };

    static (_master master, _bike bike) FreeDrive(params string[] keys) => FreeDrive(1, keys);

    static (_master master, _bike bike) FreeDrive(int week, params string[] keys)
    {
        Save(8, week, 2);
        Game.Start(ToFreeDrive.Concat(keys).ToArray());
        Game.RunTo(600);
        var master = Game.Find<_master>();
        return (master, master._bike_script);
    }

    /// <summary>A new save at a story step, week, day and time of day.</summary>
    static void Save(int step, int week, int day, int timeTable = -1)
    {
        Game.NewSave();
        ES3.Save("_t_shinkou", step);
        ES3.Save("_week", week);
        ES3.Save("_day", day);
        ES3.Save("_time_table", timeTable);
    }

    static void NoDriveExceptions() => Assert.Empty(Player.exceptions);

    [Fact]
    public void CountdownThenTheFirstGroundContactStartsTheRideAccelBrakeSteerAndLean()
    {
        var (master, bike) = FreeDrive("space@700+120", "b@830+150", "leftArrow@1000+40", "space@1000+40", "d@1060+10");
        var start = Game.Find<_start>();
        Game.RunTo(640);
        Assert.Equal(1, master._state);
        Assert.True(master._camera_side.enabled);
        Game.RunTo(668);
        Assert.True(start._allgreen.activeSelf);
        Game.RunTo(675);
        Assert.Equal(2, master._state);
        Assert.True(master._camera_bike.enabled);
        Assert.True(start._go.activeSelf);
        Assert.Equal(0, master._order_pizza1);  // free drive: no order, no delivery timer
        Assert.False(master._timer.activeSelf);
        Game.RunTo(820);
        Assert.True(bike._gear >= 2);
        Assert.InRange(bike.transform.position.z, 20f, 60f);
        Assert.InRange(master._time, 2f, 3f);
        Game.RunTo(980);
        Assert.True(bike._accel < 0);
        float yaw = bike._rot_y;
        Game.RunTo(1060);
        Assert.True(Mathf.Abs(bike._rot_y - yaw) > 10);
        Game.RunTo(1072);
        Assert.InRange(bike._rot_z, -30f, -5f);
        Assert.Equal(0, bike._dead);
        NoDriveExceptions();
    }

    [Fact]
    public void LeavingTheGroundAreaCrashesAndEndsTheRunWithTheFallStampThenGivingUpGoesBackToTheMorningMenuWhoseQuitEndsTheRun()
    {
        // Brake held from standstill reverses the bike off the ground's back edge.
        var (master, bike) = FreeDrive("b@680+300", "downArrow@970", "enter@990", "upArrow@1110", "enter@1130");
        Game.RunTo(880);
        Assert.Equal(0, bike._dead);
        Game.RunTo(900);
        Assert.Equal(3, bike._dead);
        Assert.True(bike._obj_ob.activeSelf);
        Assert.Equal(0, bike._fukki);
        Game.RunTo(960);
        Assert.Equal(3, master._state);
        Assert.True(master._UI_script._menu_crash.activeSelf);
        Assert.Equal(-1000f, master._time1_1);
        Game.RunTo(1000);                     // 12: give up; with no order the run ends at once
        Assert.Equal(1, Game.Find<_black>()._state);
        Game.RunTo(1100);                     // back at the shop's morning menu
        Assert.Equal(0, master._state);
        Assert.True(master._UI_script._shop_menu_main.activeSelf);
        Game.RunTo(1140);                     // the menu's last entry, 17: quit ends the run
        Assert.True(Player.quitRequested);
        NoDriveExceptions();
    }

    [Fact]
    public void TippingOverWithNoRecoveryLeftEndsTheRunThenRetryRunsTheNextTry()
    {
        // Lean held tips the bike; the first crash uses the recovery, the second ends the run.
        var (master, bike) = FreeDrive("d@700+70", "d@850+70", "enter@1020");
        var ui = master._UI_script;
        Game.RunTo(770);
        Assert.Equal(1, bike._dead);
        Assert.Equal(1, master._ziko1_1);
        Game.RunTo(840);
        Assert.Equal(0, bike._dead);
        Game.RunTo(1010);
        Assert.Equal(1, bike._dead);
        Assert.Equal(3, master._state);
        Assert.True(ui._menu_crash.activeSelf);
        Assert.Equal(-100f, master._time1_1);
        Assert.Equal("UI", master._pi.currentActionMap.name);
        Game.RunTo(1030);
        Assert.Equal(2, master._try);
        Assert.Equal(1, master._state);
        Assert.False(ui._menu_crash.activeSelf);
        Assert.Equal(0, bike._dead);
        Assert.Equal(Vector3.zero, new Vector3(bike.transform.position.x, 0, bike.transform.position.z));
        NoDriveExceptions();
    }

    [Fact]
    public void ACrashOnTheSecondTryAfterACleanFirstTryShakesTheLidAsACrashedRideDoes()
    {
        // The pause menu's retry (3) starts try 2 with no crash on try 1, then lean tips the bike.
        var (master, _) = FreeDrive("escape@700", "downArrow@710", "enter@720", "d@800+70");
        var lid = Game.Find<_futa>();
        Game.RunTo(930);
        Assert.Equal(2, master._try);
        Assert.Equal(0, master._ziko1_1 + master._ziko1_2);
        Assert.Equal(2, master._ziko2_1 + master._ziko2_2);
        float speed = lid._sokudo;
        Game.Find<_body>()._shake2();         // a hard shake pushes the lid by 10 × the crash factor
        Assert.Equal(5f, lid._sokudo - speed);  // 1 to 3 crashes on this try: 0.5
        NoDriveExceptions();
    }

    [Fact]
    public void PauseStopsTimeAndTheMapViewCirclesThenTheRideGoesOn()
    {
        var (master, bike) = FreeDrive("escape@720", "downArrow@740", "downArrow@750", "enter@760", "enter@800", "escape@820");
        Game.RunTo(730);
        float time = master._time;
        Assert.True(master._UI_script._menu.activeSelf);
        Assert.Equal(1, master._pause);
        Assert.Equal(0f, Time.timeScale);
        Game.RunTo(770);
        Assert.True(master._camera_map.enabled);
        Assert.False(master._camera_bike.enabled);
        var at = master._camera_map.transform.position;
        Game.RunTo(790);
        Assert.NotEqual(at, master._camera_map.transform.position);
        Assert.Equal(time, master._time);
        Game.RunTo(810);
        Assert.False(master._camera_map.enabled);
        Assert.True(master._camera_bike.enabled);
        Game.RunTo(850);
        Assert.False(master._UI_script._menu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(master._time > time);
        NoDriveExceptions();
    }

    [Fact]
    public void TutorialLessonTalkSkipCountdownTimedRunToTheGoalClearThenTheNextLesson()
    {
        // Free drive's submenu 20 starts lesson one; its talk is read, the skip prompt held, the
        // goal ridden to and the bike stopped, then the clear menu's 21 moves on.
        var talk = Enumerable.Range(0, 7).Select(i => "enter@" + (700 + 40 * i));
        var (master, bike) = FreeDrive(new[] { "downArrow@570", "enter@980+60", "space@1280+110", "b@1390+120", "enter@1570" }.Concat(talk).ToArray());
        Game.RunTo(700);
        var tutorial = Game.Find<_tutorial_drive>();
        Assert.Equal(3, master._t_drive);
        Assert.True(tutorial._msg_script.gameObject.activeSelf);
        Assert.Equal(2, master._pause);
        Game.RunTo(960);
        Assert.Equal(4, master._t_drive);
        Assert.True(tutorial._obj_t1.activeSelf);
        Game.RunTo(1100);
        Assert.Equal(6, master._t_drive);
        Assert.True(tutorial._obj_countdown.activeSelf);
        Game.RunTo(1130);
        Assert.Equal(7, master._t_drive);
        Assert.Equal(0, master._pause);
        Assert.True(tutorial._obj_timer.activeSelf);
        Game.RunTo(1400);
        Assert.Equal(8, master._t_drive);
        Assert.Equal(1, tutorial._goal_script._state);
        Game.RunTo(1500);
        Assert.Equal(9, master._t_drive);
        Assert.True(tutorial._obj_clear.activeSelf);
        Game.RunTo(1560);
        Assert.True(tutorial._obj_menu_clear.activeSelf);
        Game.RunTo(1580);
        Assert.Equal(13, master._t_drive);
        Assert.True(tutorial._msg_script.gameObject.activeSelf);
        Assert.True(master._UI_script._obj_t2.activeSelf);
        NoDriveExceptions();
    }

    [Fact]
    public void TutorialLessonNotReachedInTimeTimesOutThenTheTipAndCrashMenuWhoseRetryGoesBackToTheLesson()
    {
        // Lesson one's talk read and its skip prompt held, then no throttle: its 10.5 s run out.
        var talk = Enumerable.Range(0, 7).Select(i => "enter@" + (700 + 40 * i));
        var (master, bike) = FreeDrive(new[] { "downArrow@570", "enter@980+60", "enter@1885" }.Concat(talk).ToArray());
        var ui = master._UI_script;
        Game.RunTo(1130);
        var tutorial = Game.Find<_tutorial_drive>();
        Assert.Equal(7, master._t_drive);
        Assert.Contains(Program.Texts(), t => t.StartsWith("_txt_timer: "));
        Game.RunTo(1760);
        Assert.Equal(10, master._t_drive);
        Assert.True(tutorial._obj_timeout.activeSelf);
        Game.RunTo(1820);
        Assert.True(ui._obj_tips1.activeSelf);
        Game.RunTo(1880);
        Assert.True(ui._obj_menu_t_drive_crash.activeSelf);
        Game.RunTo(1890);                     // 5: the lesson again from its panel
        Assert.Equal(4, master._t_drive);
        Assert.Equal(2, master._try);
        Assert.True(tutorial._obj_t1.activeSelf);
        Assert.False(tutorial._obj_timeout.activeSelf || ui._obj_tips1.activeSelf || ui._obj_menu_t_drive_crash.activeSelf);
        Assert.DoesNotContain(Program.Texts(), t => t.StartsWith("_txt_timer: "));
        NoDriveExceptions();
    }

    [Fact]
    public void DemoBuildEndsStep6OnTheDemoPanelWhoseSkipGoesBackToATitleThatWipesTheProgress()
    {
        // The demo build's action scene, built by the host, from the save after the interview
        // (step 5, week 1 day 2): the morning talk, free drive, then give up from the pause menu.
        Save(5, 1, 2);
        Scenes.Demo = true;
        try
        {
            Game.Start();
            Player.LoadNow("action");
            var ui = Game.Find<_UI_action>();
            var master = Game.Find<_master>();
            Game.PressUntil("enter", () => ui._shop_menu_main.activeSelf);
            Assert.Equal(6, master._t_shinkou);
            Game.Press("downArrow", 3);
            Game.Press("enter");              // 18, then 15
            Game.Press("enter");
            Game.RunTo(Time.frameCount + 120);
            Game.Press("escape");
            for (int i = 0; i < 3; i++) Game.Press("downArrow", 3);
            Game.Press("enter");              // 12
            var demo = Game.Find<_demo>();
            Assert.True(ui._obj_demo.activeSelf && demo._obj_logo.activeSelf);
            Assert.Equal((0, 6), (master._state, master._t_shinkou));
            Game.RunTo(Time.frameCount + 300);
            Assert.True(demo._obj_setsumei.activeSelf);
            Game.RunTo(Time.frameCount + 200);
            Assert.True(demo._obj_skip.activeSelf);
            Game.Press("enter", 60);          // the skip prompt held
            Game.RunTo(Time.frameCount + 5);
            Assert.Equal("title", Player.sceneName);
            var title = Game.Find<_master_title>();
            Assert.True(title._obj_demo.activeSelf && title._obj_fps.activeSelf);
            Assert.Equal(0, ES3.Load("_t_shinkou", -1));
        }
        finally { Scenes.Demo = false; }
        NoDriveExceptions();
    }

    [Fact]
    public void TheWorldFollowsTheWeekAndTheWeather()
    {
        var (master, bike) = FreeDrive(1);
        Game.RunTo(700);
        // Free drive rides in weather 3: morning sky, weak sun, no storm, no traffic, tail lamp on.
        Assert.Same(master._sky_morning, RenderSettings.skybox);
        Assert.Equal(0.17f, master._sun.intensity);
        Assert.False(master._obj_storm.activeSelf);
        Assert.False(Game.Find<_kanri_car>()._obj.activeSelf);
        var brake = Game.Find<_light_brake>();
        Assert.Same(brake._mt_tail_on, brake._rd.materials[1]);
        NoDriveExceptions();

        (master, bike) = FreeDrive(3);
        var higai = Game.Find<_higai>();
        Assert.True(higai._obj3.activeSelf);
        Assert.False(higai._obj0.activeSelf || higai._obj1.activeSelf || higai._obj2.activeSelf || higai._obj4.activeSelf);
        var mts = Game.Find<_higai_materials>();
        Assert.Same(mts._mt3, mts._rd.materials[mts._number]);
        Assert.Equal(1f, Game.Find<_suii>()._tr.localPosition.y);
        Assert.False(Game.Find<_kanri_car>()._obj.activeSelf);
        Game.RunTo(900);
        NoDriveExceptions();

        // Week 1, the first customer's order: its pizza made (Italian, tomato, baked at once) and
        // ridden in weather 1: sunny sky, storm shown, and the traffic driving its waypoints.
        Save(8, 1, 2, 1);
        Game.Start("enter@200", "enter@220");
        Game.RunTo(430);
        var ui = Game.Find<_UI_action>();
        master = Game.Find<_master>();
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        for (int i = 0; i < 3; i++) Game.Press("enter");   // 13, customer 1 (101), accept (8)
        var pizza = Game.Find<_black>()._UI_pizza_script;
        Game.PressUntil("enter", () => pizza._obj_menu_dough.activeInHierarchy, 4000);
        foreach (var key in "E.E..DDDDEE")  // dough, sauce, 58: bake, and confirm
            if (key == '.') Game.RunTo(Time.frameCount + 30); else Game.Press(key == 'E' ? "enter" : "downArrow");
        Game.PressUntil("enter", () => master._state == 2, 4000);
        Assert.Equal(1, master._order_weather);
        Assert.Same(master._sky_sunny, RenderSettings.skybox);
        Assert.True(master._obj_storm.activeSelf);
        Assert.True(Game.Find<_kanri_car>()._obj.activeSelf);
        var cars = new[] { Game.Find<_car>(), master._car_script2 };
        var from = cars.Select(c => c.transform.position.z).ToArray();
        Game.RunTo(Time.frameCount + 120);
        Assert.All(cars, c => Assert.Equal(2, c._state));
        Assert.True(cars[0].transform.position.z > from[0] + 40 && cars[1].transform.position.z > from[1] + 40);
        NoDriveExceptions();
    }
}
