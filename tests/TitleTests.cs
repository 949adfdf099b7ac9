/*
 * Drives the title scene with scripted key presses at set frames, then steps it frame by frame and
 * checks scene objects, the ES3 save and the player's scene name. Each test first builds a save
 * with NewSave or Progress. It then starts the game with a script of "key@frame" entries, where an
 * optional "+N" holds the key. RunTo is called to each checkpoint, and objects are fetched with
 * Find only after the title scene has loaded at frame 150.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The title scene from the start: "title" loads at frame 150, Submit on "press start" at 200
// shows the menu (17 start, 18 karaoke, 19 options, 50 credits, 52 quit).
public class TitleTests
{
    /// <summary>
    /// Seeds a returning player's save. It calls NewSave first so these keys land in a fresh save,
    /// which the next Game.Start reads.
    /// </summary>
    static void Progress(int shinkou, int week, int day)
    {
        Game.NewSave();
        ES3.Save("_t_shinkou", shinkou);
        ES3.Save("_week", week);
        ES3.Save("_day", day);
    }

    [Fact]
    public void StartWithProgressFadesStopsTheMusicAndLoadsTheActionScene()
    {
        // A nonzero _t_shinkou makes the second Submit go straight to loading the action scene; a
        // new save shows the difficulty menu there instead.
        Progress(1, 1, 2);
        Game.Start("enter@200", "enter@210");
        // At 209 the second enter has not fired yet, so the music still plays and the cursor rests
        // on 17, the start entry.
        Game.RunTo(209);
        var master = Game.Find<_master_title>();
        var ui = Game.Find<_UI_title>();
        Assert.True(master._as.isPlaying);
        Assert.Equal(17, ui._sousa);
        Game.RunTo(210);
        Assert.False(master._as.isPlaying);
        Assert.False(ui._obj_menu_title.activeSelf);
        Assert.False(ui._obj_menu_nannido.activeSelf);
        // Fifty frames after the press, the black overlay is about half opaque, so the check
        // allows 0.45 to 0.55.
        Game.RunTo(260);
        Assert.InRange(ui._black_script._img_black.color.a, 0.45f, 0.55f);
        // The scene stays "title" through 307 and changes at 308, so the fade lasts 98 frames
        // after the press at 210.
        Game.RunTo(307);
        Assert.Equal("title", Player.sceneName);
        Assert.Empty(Player.exceptions);
        Game.RunTo(308);
        Assert.Equal("action", Player.sceneName);
    }

    [Fact]
    public void AWeekPastTheFourthIsSavedAsWeekOneDayOneSoTheActionSceneLoadsThat()
    {
        // Week 5 is past the fourth week, so the saved week and day come back as 1 and 1 when the
        // action scene's _master reads them.
        Progress(8, 5, 2);
        Game.Start("enter@200", "enter@210");
        Game.RunTo(310);
        Assert.Equal("action", Player.sceneName);
        var master = Game.Find<_master>();
        Assert.Equal((1, 1), (master._week, master._day));
    }

    [Fact]
    public void FirstStartAsksTheDifficultyCancelGoesBackAndHardIsSaved()
    {
        Game.NewSave();
        // Two enters reach the difficulty menu, backspace cancels it, enter reopens it, and down
        // then enter picks the second entry.
        Game.Start("enter@200", "enter@210", "backspace@220", "enter@230", "downArrow@240", "enter@250");
        Game.RunTo(210);
        var ui = Game.Find<_UI_title>();
        Assert.True(ui._obj_menu_nannido.activeSelf);
        Assert.False(ui._obj_menu_title.activeSelf);
        Game.RunTo(220);
        Assert.False(ui._obj_menu_nannido.activeSelf);
        Assert.True(ui._obj_menu_title.activeSelf);
        Game.RunTo(241);
        Assert.Equal(30, ui._sousa);
        Game.RunTo(250);
        // The defaults 0 and 9 differ from the expected values, so a missing key fails the check
        // instead of passing.
        Assert.Equal(1, ES3.Load("_nannido", 0));
        Assert.Equal(0, ES3.Load("_t_shinkou", 9));
        Assert.False(ui._obj_menu_skip_tutorial.activeSelf);
        // _state -2 marks the fade to the action scene, which loads by 348.
        Assert.Equal(-2, ui._black_script._state);
        Game.RunTo(348);
        Assert.Equal("action", Player.sceneName);
    }

    [Fact]
    public void CameraHeldOnTheDifficultyOffersTheTutorialSkip()
    {
        Game.NewSave();
        // "c@215+10" holds C for ten frames, so it is still down when enter lands at 220.
        Game.Start("enter@200", "enter@210", "c@215+10", "enter@220", "downArrow@230", "enter@240");
        Game.RunTo(220);
        var ui = Game.Find<_UI_title>();
        Assert.True(ui._obj_menu_skip_tutorial.activeSelf);
        // With C held, the menu for skipping the tutorial opens instead, and no fade starts
        // (_state 0).
        Assert.Equal(0, ui._black_script._state);
        Game.RunTo(240);
        Assert.False(ui._obj_menu_skip_tutorial.activeSelf);
        Assert.Equal(2, ES3.Load("_nannido", 0));
        // Going through the skip menu saves _nannido 2 and _t_shinkou -1, not the 1 and 0 saved on
        // the path without C.
        Assert.Equal(-1, ES3.Load("_t_shinkou", 9));
        Assert.Equal(-2, ui._black_script._state);
    }

    [Fact]
    public void OptionsChangeApplySaveOnCloseAndTheNextRunLoadsThem()
    {
        var dir = Game.NewSave();
        // Two downs and enter open options, and each down plus side-arrow pair changes the next
        // row. Enter at 290 applies, then two downs and enter at 305 close.
        Game.Start("enter@200", "downArrow@210", "downArrow@215", "enter@220",
            "rightArrow@230", "downArrow@235", "rightArrow@240", "downArrow@245", "leftArrow@250",
            "downArrow@255", "rightArrow@260", "downArrow@265", "rightArrow@270", "downArrow@275", "rightArrow@280",
            "downArrow@285", "enter@290", "downArrow@295", "downArrow@300", "enter@305");
        // At 281 the texts and volumes already show the new values, but the screen is still 1920
        // wide until apply.
        Game.RunTo(281);
        var master = Game.Find<_master_title>();
        var ui = Game.Find<_UI_title>();
        var option = ui._option_script;
        Assert.Equal("ch", master._gengo);
        Assert.True(Game.Find<_gengo_title>()._obj_ch.activeSelf);
        Assert.Equal(0.6f, AudioListener.volume, 3);
        Assert.Equal(0.4f, master._as.volume, 3);
        Assert.Equal("2560 * 1440", option._txt_resolution.text);
        Assert.Equal("Window", option._txt_screen.text);
        Assert.Equal("OFF", option._txt_fps.text);
        Assert.False(master._obj_fps.activeSelf);
        Assert.True(option._arrow_fps_right._obj2.activeSelf);
        Assert.False(option._arrow_screen_right._obj2.activeSelf);
        Assert.Equal(1920, Screen.width);
        Game.RunTo(290);
        Assert.Equal((2560, 1440, false), (Screen.width, Screen.height, Screen.fullScreen));
        // Applying resizes the screen but does not write the save; closing the menu at 305 does.
        Assert.NotEqual(2560, ES3.Load("_resolution", 0));
        Game.RunTo(305);
        Assert.False(ui._obj_option.activeSelf);
        Assert.True(ui._obj_menu_title.activeSelf);
        Assert.Equal(2560, ES3.Load("_resolution", 0));
        // The save holds no progress, so the day label is empty.
        Assert.Equal("", ui._text_day.text);

        // The screen is reset to other values so that the second run can reach 2560x1440 only by
        // loading the save. Pointing persistentDataPath at the same directory makes Game.Start
        // read that save.
        Screen.SetResolution(1920, 1080, true);
        Application.persistentDataPath = dir;
        Game.Start();
        Game.RunTo(151);
        master = Game.Find<_master_title>();
        Assert.Equal(("ch", 2560, false, false), (master._gengo, master._resolution, master._fullscreen, master._show_fps));
        Assert.Equal((2560, 1440, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal(0.6f, AudioListener.volume, 3);
        Assert.Equal(0.4f, master._as.volume, 3);
        Assert.Null(Game.Find<UnityEngine.UI.Text>());
    }

    [Fact]
    public void DeleteDataWarnsCancelKeepsSubmitWipesAndLoadsTheLogo()
    {
        Progress(3, 2, 4);
        // Money is added so the wipe can be checked on more than one key.
        ES3.Save("_money", 900);
        Game.Start("enter@200", "downArrow@210", "downArrow@215", "enter@220", "upArrow@230", "upArrow@235",
            "enter@240", "backspace@250", "enter@260", "enter@270");
        Game.RunTo(240);
        var ui = Game.Find<_UI_title>();
        Assert.Equal(27, ui._sousa);
        // _sousa 27 is the delete-data entry reached inside options; its confirm shows the
        // warning.
        Assert.True(ui._obj_keikoku_delete.activeSelf);
        Game.RunTo(250);
        Assert.False(ui._obj_keikoku_delete.activeSelf);
        // Backspace closed the warning and both values survive.
        Assert.Equal((3, 900), (ES3.Load("_t_shinkou", 0), ES3.Load("_money", 0)));
        Game.RunTo(260);
        Assert.True(ui._obj_keikoku_delete.activeSelf);
        Game.RunTo(269);
        Assert.Equal("title", Player.sceneName);
        Game.RunTo(270);
        Assert.Equal("logo", Player.sceneName);
        // Loading with default 9 and getting 0 shows that each key was written as 0, not removed.
        Assert.Equal((0, 0, 0), (ES3.Load("_t_shinkou", 9), ES3.Load("_money", 9), ES3.Load("_week", 9)));
    }

    [Fact]
    public void KaraokeStepsItsLinesOnTheMusicAndLoopsCreditsAndBackThenQuitEndsTheRun()
    {
        Game.NewSave();
        Game.Start("enter@200", "downArrow@210", "enter@220");
        Game.RunTo(220);
        var ui = Game.Find<_UI_title>();
        var k = Game.Find<_karaoke>();
        // Choosing karaoke moves its panel to the origin and hides the logo and the menu.
        Assert.Equal(Vector3.zero, ui._obj_karaoke.transform.localPosition);
        Assert.False(ui._obj_logo.activeSelf);
        Assert.False(ui._obj_menu_title.activeSelf);
        // One lyric line at a time, each next at its cue, then line 1 again when the music loops.
        var lines = new[] { k._1, k._2, k._3, k._4, k._5, k._6 };
        var shown = new System.Collections.Generic.List<int>();
        // Steps one frame at a time for 1500 frames. Each frame, exactly one line must be active,
        // and a new entry is recorded only when the active line changes.
        for (int end = Time.frameCount + 1500; Time.frameCount < end; Game.RunTo(Time.frameCount + 1))
        {
            Assert.Single(lines, l => l.activeSelf);
            int line = System.Array.FindIndex(lines, l => l.activeSelf) + 1;
            if (shown.Count == 0 || shown[^1] != line) shown.Add(line);
        }
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 1 }, shown);
        // Queued frames count from the current frame, and each press shows its effect one frame
        // later, so enter@1 is checked at at+2.
        Game.Queue("enter@1", "downArrow@11", "downArrow@16", "downArrow@21", "enter@31", "enter@41", "upArrow@51", "enter@61");
        int at = Time.frameCount;
        Game.RunTo(at + 2);
        Assert.Equal(new Vector3(0, -1000, 0), ui._obj_karaoke.transform.localPosition);
        Assert.True(ui._obj_logo.activeSelf);
        Assert.True(ui._obj_menu_title.activeSelf);
        Game.RunTo(at + 32);
        Assert.True(ui._obj_credit.activeSelf);
        Assert.False(ui._obj_menu_title.activeSelf);
        Game.RunTo(at + 42);
        Assert.False(ui._obj_credit.activeSelf);
        Assert.True(ui._obj_menu_title.activeSelf);
        Game.RunTo(at + 60);
        Assert.False(Player.quitRequested);
        Game.RunTo(at + 200);
        Assert.True(Player.quitRequested);
        // Asking for at+200 stops at at+61, so the quit request ends the run on the frame of the
        // last enter.
        Assert.Equal(at + 61, Time.frameCount);
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void FpsCounterShowsSixtyTheWarningStaysHiddenAndTheDayLabelShowsProgress()
    {
        Progress(2, 3, 4);
        Game.Start();
        Game.RunTo(158);
        var master = Game.Find<_master_title>();
        Assert.Equal("", master._text_fps.text);
        Game.RunTo(159);
        Assert.Equal("FPS60", master._text_fps.text);
        // The label is built from the week and day that Progress(2, 3, 4) saved.
        Assert.Equal("Week3 Day4", Game.Find<_UI_title>()._text_day.text);
        Game.RunTo(300);
        Assert.Equal(60f, master._fps);
        Assert.False(Game.Find<_keikoku_fps>()._obj.activeSelf);
        // Program.Texts lists each text as "name: value".
        Assert.Contains("_text_fps: FPS60", Program.Texts());
    }

    [Fact]
    public void HeldSubmitActsOncePressStartDoesNotAlsoStart()
    {
        Game.NewSave();
        // Enter is held from 200 for 30 frames. It must count as one press: the menu opens, but
        // neither the difficulty menu nor the fade follows.
        Game.Start("enter@200+30");
        Game.RunTo(230);
        var ui = Game.Find<_UI_title>();
        Assert.True(ui._obj_menu_title.activeSelf);
        Assert.False(ui._obj_menu_nannido.activeSelf);
        Assert.Equal(0, ui._black_script._state);
    }
}
