/*
 * Runs the game from its first frame through key input and checks the action scene's day flow end
 * to end. Each test starts from Game.NewSave and may seed ES3 keys. It then calls Game.Start with
 * key strings such as "enter@200", moves frames with Game.RunTo and steers with Game.Press and
 * Game.PressUntil, reading the scripts' fields through Game.Find. The waits poll a condition one
 * frame at a time against a frame budget, so a stalled transition fails with an assertion instead
 * of looping on. Every test ends by asserting that Player.exceptions is empty, so a script that
 * throws anywhere during the run fails that test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The action scene's day flow from the program's start: opening, mornings, orders, reviews, results, menus and saving.</summary>
public class DayTests
{
    /// <summary>From an empty save: title menu, start (17), difficulty normal (29), and the action scene.</summary>
    static _black NewGame()
    {
        Game.NewSave();
        // Continue passes one enter fewer, having no difficulty step.
        Game.Start("enter@200", "enter@260", "enter@320");
        Game.RunTo(430);
        Assert.Equal("action", Player.sceneName);
        return Game.Find<_black>();
    }

    /// <summary>A save with the progress given (ES3 keys and values), then the title's start (17) into the action scene.</summary>
    static _black Continue(params (string key, int value)[] save)
    {
        Game.NewSave();
        // _t_shinkou is written before the caller's pairs, so a pair with that key replaces the 8.
        ES3.Save("_t_shinkou", 8);
        foreach (var (k, v) in save) ES3.Save(k, v);
        Game.Start("enter@200", "enter@260");
        Game.RunTo(430);
        Assert.Equal("action", Player.sceneName);
        return Game.Find<_black>();
    }

    [Fact]
    public void NewGameRunsTheOpeningNameAndQuizThenTheFirstMorning()
    {
        var black = NewGame();
        var op = black._obj_opening.GetComponent<_opening>();
        var master = Game.Find<_master>();
        Assert.True(op.isActiveAndEnabled);
        Game.PressUntil("enter", () => op._obj_input.activeSelf);
        Game.Press("enter");                  // q, capitalised
        Game.Press("upArrow", 3);             // to row 3
        Game.Press("leftArrow", 3);           // wraps to apply
        Game.Press("enter");
        Assert.Equal("Q", master._name_player);
        Game.PressUntil("enter", () => op._obj_mondai.activeSelf);
        // Program.Texts gives the shown texts as "field: text" lines, so the prefix picks out the
        // quiz question.
        Assert.Contains(Program.Texts(), t => t.StartsWith("_text_mondai: Q1."));
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // Q1: the second answer is right
        Assert.StartsWith("Correct!", op._msg_script._string1_1);
        Assert.DoesNotContain(Program.Texts(), t => t.StartsWith("_text_mondai: "));
        var ui = Game.Find<_UI_action>();
        // The bound of 4000 covers the longer stretch from the quiz to the first morning; _state 0
        // with the message box up marks that morning.
        Game.PressUntil("enter", () => black._state == 0 && ui._obj_msg.activeSelf, 4000);
        Assert.StartsWith("Alright! You made it to work on time!", ui._msg_script._string1_1);
        // _t_shinkou is still 0 on this first morning; the next test shows it reaching 2 and then
        // 3 only after the riding lessons.
        Assert.Equal((1, 1, 0), (master._week, master._day, master._t_shinkou));
        Assert.Empty(Player.exceptions);
    }

    static void Wait(System.Func<bool> done)
    {
        // RunTo takes an absolute frame, so Time.frameCount + 1 steps one frame and done is
        // checked between frames, for up to 3000 frames from the call.
        for (int end = Time.frameCount + 3000; !done() && Time.frameCount < end;) Game.RunTo(Time.frameCount + 1);
        // done is checked again after the loop, so a timeout fails with the frame it reached in
        // the message.
        Assert.True(done(), "not there by frame " + Time.frameCount);
    }

    [Fact]
    public void AnEmptyNameBecomesTheDefaultThenTheFirstMorningsRidingTutorialRunsSixLessonsToTheClosingTalk()
    {
        var black = NewGame();
        var op = black._obj_opening.GetComponent<_opening>();
        var master = Game.Find<_master>();
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => op._obj_input.activeSelf);
        Game.Press("upArrow", 3);
        Game.Press("leftArrow", 3);           // apply, nothing typed
        Game.Press("enter");
        Assert.Equal("The Dark Rikishi", master._name_player);
        Game.PressUntil("enter", () => op._obj_mondai.activeSelf);
        Game.PressUntil("enter", () => black._state == 0 && ui._obj_msg.activeSelf, 4000);
        Assert.Equal(1, master._t_drive);     // closing the first morning's talk starts the lessons' ride
        _tutorial_drive tutorial = null;
        // Each lesson moves _t_drive through its own block of ten: lesson 3 has at = 20 and waits
        // for 23, 24, 25, 27 and then 29 at its clear.
        for (int lesson = 1; lesson <= 6; lesson++)
        {
            int at = 10 * (lesson - 1);
            // Lesson one skips this wait: its block starts from the _t_drive of 1 that the morning
            // talk set, and the PressUntil below carries it to 4.
            if (lesson > 1) Wait(() => master._t_drive == at + 3);
            Game.PressUntil("enter", () => master._t_drive == at + 4);   // the lesson's talk
            // The tutorial is looked up once, after the first lesson's talk, and the same instance
            // is used for the later lessons.
            tutorial ??= Game.Find<_tutorial_drive>();
            Wait(() => master._t_drive == at + 5);
            Game.Press("enter", 60);          // the skip prompt held
            Wait(() => master._t_drive == at + 7);
            Game.Press("space", 110);         // to the goal; lesson one then stops
            if (lesson == 1) Game.Press("b", 120);
            Wait(() => master._t_drive == at + 9);
            Assert.True(tutorial._obj_clear.activeSelf);
            // After lesson six's clear the flow goes on to the closing talk at 61 instead of the
            // clear menu, so the loop ends here.
            if (lesson == 6) break;
            Wait(() => tutorial._obj_menu_clear.activeSelf);
            Game.RunTo(Time.frameCount + 10);
            Game.Press("enter");              // 21: the next lesson
        }
        Wait(() => master._t_drive == 61);    // the first time through: the closing talk
        Assert.Equal(2, master._t_shinkou);
        Assert.Equal("Alright! That’s it, you’re done!", tutorial._msg_script._string1_1);
        Game.PressUntil("enter", () => master._t_drive == 0);
        Assert.False(master._obj_t_drive.activeSelf);
        Assert.Equal(1, master._time_table);
        Game.RunTo(Time.frameCount + 400);    // back at the shop: the first order's talk
        Assert.Equal(3, master._t_shinkou);
        Assert.True(ui._obj_msg.activeSelf);
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void MorningTalkPaysTheWeekThenMenusLeadToDayTimeAndFreeDrive()
    {
        // Week 2, day 1 opens on the morning talk that pays the week, which the first test's week
        // 1 morning never checks.
        var black = Continue(("_week", 2), ("_day", 1));
        var master = Game.Find<_master>();
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main.activeSelf);
        var coin = ui._obj_kyuryo.GetComponent<_coin_kyuryo>();   // the week's pay: the coin rises with its sound
        Assert.True(coin.isActiveAndEnabled);
        Assert.Single(coin._as.oneShots);
        Game.RunTo(Time.frameCount + 60);
        Assert.False(coin.isActiveAndEnabled);
        Assert.Equal((2, 1, 0), (master._week, master._day, master._time_table));
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 18: the free-drive submenu
        Assert.True(ui._obj_menu_freedrive.activeSelf);
        Assert.False(ui._shop_menu_main.activeSelf);
        // Backspace closes the submenu and returns to the main shop menu.
        Game.Press("backspace");
        Assert.True(ui._shop_menu_main.activeSelf);
        Game.Press("enter");                  // 16: day time
        Assert.Equal(1, master._time_table);
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        // Day time leaves week and day as they were; only _time_table has moved, from 0 to 1.
        Assert.Equal((2, 1), (master._week, master._day));
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void PickingAnOrderCopiesItShowsItsMapAndRecipeAndAcceptingHandsOverToPizzaMaking()
    {
        // With _time_table 1 in the save, the start opens on the day menu (_shop_menu_main2)
        // instead of the morning menu.
        var black = Continue(("_week", 1), ("_day", 2), ("_time_table", 1));
        var master = Game.Find<_master>();
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        Game.Press("enter");                  // 13: the order list
        var list = ui._shop_menu_order.GetComponent<_menu_order>();
        Assert.True(list.isActiveAndEnabled);
        var names = new[] { list._txt_sentakushi1.text, list._txt_sentakushi2.text, list._txt_sentakushi3.text };
        // Each of the three choice texts is filled in, so the list offers three customers.
        Assert.All(names, n => Assert.NotEqual("", n));
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 102: the second customer
        Assert.True(ui._menu_map.activeSelf);
        // The copy happens on viewing the map, before any accept: the second choice's number and a
        // non-zero dough are already set.
        Assert.Equal(master._sentakushi2, master._order_number);
        Assert.NotEqual(0, master._order1_dough);
        Game.Press("backspace");              // back to the list
        Assert.True(ui._shop_menu_order.activeSelf);
        Assert.False(ui._menu_map.activeSelf);
        Game.Press("enter");                  // 101, then accept (8)
        // Back on the list the cursor is on the first entry again, so this enter picks
        // _sentakushi1 and overwrites the earlier copy.
        Assert.Equal(master._sentakushi1, master._order_number);
        Game.Press("enter");
        // Accepting sets _black's _state to 4; the pizza-making object shows sixty frames later.
        Assert.Equal(4, black._state);
        Game.RunTo(Time.frameCount + 60);
        Assert.True(black._obj_make_pizza.activeSelf);
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void DayMenuOpensTheInventoryAndOptionsWhichSaveOnCloseThenBackToTitleSaves()
    {
        Continue(("_week", 1), ("_day", 2), ("_time_table", 1));
        var master = Game.Find<_master>();
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 63: inventory
        Assert.True(ui._inventory.activeSelf);
        Game.Press("enter");
        Assert.True(ui._shop_menu_main2.activeSelf);
        Game.Press("downArrow", 3);
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 29: options
        Assert.True(ui._obj_option.activeSelf);
        Assert.Equal(1, master._pause);
        Game.Press("rightArrow", 3);          // 31: language en -> ch
        Assert.Equal("ch", master._gengo);
        Game.Press("upArrow", 3);             // wraps to 30: close
        Game.Press("enter");
        Assert.False(ui._obj_option.activeSelf);
        Assert.True(ui._shop_menu_main2.activeSelf);
        // Closing the options writes _gengo to ES3 straight away, so the new language is saved
        // without the day ending.
        Assert.Equal("ch", ES3.Load<string>("_gengo", ""));
        Game.Press("downArrow", 3);
        Game.Press("downArrow", 3);
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 61: back to the title
        Assert.Equal("title", Player.sceneName);
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void WhatTheActionSceneSavesItLoadsOnTheNextRunAndTheTitleReadsIt()
    {
        Continue(("_week", 3), ("_day", 4), ("_money", 750), ("_mochimono_cheese2", 2));
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main.activeSelf);
        Game.Press("enter");                  // 16: day time, then the day's talk
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        // Start runs again from the title over the same ES3 data, with no NewSave in between, so
        // this second run reads what the first one saved.
        Game.Start("enter@200", "enter@260");
        // Stopping one frame short of the first press given to Start reads the title's day label
        // while the title still shows.
        Game.RunTo(199);
        Assert.Equal("Week3 Day4", Game.Find<_UI_title>()._text_day.text);
        Game.RunTo(430);
        var master = Game.Find<_master>();
        // _time_table 1 comes from the first run's day time, since the seed never set it.
        Assert.Equal((3, 4, 1, 750, 2), (master._week, master._day, master._time_table, master._money, master._mochimono_cheese2));
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void JoinedUpTheActionSceneHoldsEveryTypeAndRunsFromTheStartWithoutAnException()
    {
        NewGame();
        var seen = new System.Collections.Generic.HashSet<GameObject>();
        var todo = new System.Collections.Generic.Stack<GameObject>(Player.Objects());
        while (todo.Count > 0)                // the scene: what is live, its children and what their fields hold
        {
            var g = todo.Pop();
            // Null and already visited objects are skipped; seen.Add returning false keeps
            // references that point back through fields from looping.
            if (g == null || !seen.Add(g)) continue;
            // Enumerating the Transform walks its children.
            foreach (Transform c in g.transform) todo.Push(c.gameObject);
            foreach (var c in g.GetComponents<MonoBehaviour>())
                foreach (var f in c.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                    if (f.GetValue(c) is GameObject o) todo.Push(o); else if (f.GetValue(c) is Component k && k != null) todo.Push(k.gameObject);
        }
        // The scene's types are those of every MonoBehaviour on the objects reached.
        var types = seen.SelectMany(g => g.GetComponents<MonoBehaviour>()).Select(c => c.GetType()).ToHashSet();
        // The difference is empty when each type listed in Scenes.Action was found on some reached
        // object.
        Assert.Empty(Scenes.Action.Except(types));
        // The game then runs to frame 4000 with no input beyond NewGame's presses.
        Game.RunTo(4000);
        Assert.Empty(Player.exceptions);
    }
}
