using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Delivery, the review and the week's results, from the program's start with keys.</summary>
public class DeliveryTests
{
    /// <summary>A save on the day given with the orders open (stars of days 1-4 for both sides, two
    /// premium cheeses), the start into the day menu, then the customer's order picked and accepted.</summary>
    static _master Order(int week, int day, int customer, int mine = 0, int rival = 0, int first = 0)
    {
        Game.NewSave();
        if (first != 0) ES3.Save("_sentakushi1", first);
        ES3.Save("_gengo", "en");
        ES3.Save("_t_shinkou", 8);
        ES3.Save("_week", week);
        ES3.Save("_day", day);
        ES3.Save("_time_table", 1);
        ES3.Save("_mochimono_cheese1", 2);
        for (int d = 1; d < 5; d++) { ES3.Save("_star_day" + d, mine); ES3.Save("_star_day" + d + "_lisa", rival); }
        Game.Start("enter@200", "enter@220", "enter@520");
        Game.RunTo(430);
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        Game.Press("enter");                  // 13: the order list
        Game.RunTo(Time.frameCount + 10);
        Pick(customer - 1);                   // the customer's map
        Game.Press("enter");                  // accept (8)
        return Game.Find<_master>();
    }

    static void Pick(int down)
    {
        for (int i = 0; i < down; i++) Game.Press("downArrow");
        Game.Press("enter");
    }

    static void Until(Func<bool> done, int frames = 2000)
    {
        for (int end = Time.frameCount + frames; !done() && Time.frameCount < end;) Game.RunTo(Time.frameCount + 1);
        Assert.True(done());
    }

    /// <summary>Each ordered pizza made (Italian, tomato, baked), then departure; Submit on the ready
    /// screen starts the drive, ridden with the keys given from the countdown on.</summary>
    static void MakeAndRide(_master master, params string[] ride)
    {
        var black = Game.Find<_black>();
        var p = black._UI_pizza_script;
        while (true)
        {
            Game.PressUntil("enter", () => black._state == 8 || p._obj_menu_dough.activeInHierarchy, 4000);
            if (black._state == 8) break;
            Pick(0);
            Game.RunTo(Time.frameCount + 30);
            Pick(0);
            Game.RunTo(Time.frameCount + 60);
            Pick(4);                          // 58: bake
            Game.Press("enter");
            Game.RunTo(Time.frameCount + 100);
        }
        Until(() => master._UI_script._obj_ready.activeSelf);
        Game.Press("enter");
        Until(() => master._state == 1);
        Game.Queue(ride);
    }

    /// <summary>Customer 1's single order (drop-off ahead) ridden straight; the clear screen's menu, then 11.</summary>
    static _master DeliverAndFinish(int week, int day, int mine = 0, int rival = 0)
    {
        var master = Order(week, day, 1, mine, rival);
        MakeAndRide(master, "space@100+300");
        Until(() => master._goal_set.GetComponent<_ui_clear>()._menu.activeSelf);
        Pick(1);
        return master;
    }

    [Fact]
    public void ReachingEachDropOffRecordsItsTimeThenTheLastEndsTheRunAndTheClearScreenShowsTheTimesAndItsMenu()
    {
        // Customer 12 first in the list: two pizzas, to markers 7 and 9, straight ahead of the start.
        var master = Order(1, 2, 1, first: 12);
        Assert.Equal((7, 9), (master._order_location1, master._order_location2));
        MakeAndRide(master, "space@100+600");
        Assert.Equal((2, 0f), (master._target, master._time1_1));
        Until(() => master._target == 1, 600);
        Assert.Contains(Program.Texts(), t => t.StartsWith("_txt: "));   // the ride clock
        Assert.InRange(master._time1_1, 3f, 10f);
        Assert.Equal(0f, master._time1_2);
        Until(() => master._target == 0, 600);
        Assert.True(master._time1_2 > master._time1_1);
        Assert.Equal(2, master._last_target);
        Assert.Equal(2, master._goal_script2._state);
        Game.RunTo(Time.frameCount + 2);
        Assert.Equal(4, master._state);
        Assert.Equal("UI", master._pi.currentActionMap.name);
        var clear = master._goal_set.GetComponent<_ui_clear>();
        Assert.True(clear.isActiveAndEnabled);
        Until(() => master._state == 5, 40);
        Until(() => clear._menu.activeSelf, 300);
        Assert.Equal(master._time1_1.ToString("f1") + "s", clear._text_timer1.text);
        Assert.Equal(master._time1_2.ToString("f1") + "s", clear._text_timer2.text);
        Assert.DoesNotContain(Program.Texts(), t => t.StartsWith("_txt: "));
        Assert.Equal(1, master._pause);       // the menu takes Submit
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void AFrontFlipAndABackFlipEachBoostOnceAndLandOnTheWheelsThenTheOrderIsDelivered()
    {
        // Customer 12's two pizzas, to markers 7 and 9 far ahead. From standstill the pitch input
        // held turns the bike over forward, then backward; then the throttle rides to both.
        var master = Order(1, 2, 1, first: 12);
        MakeAndRide(master, "upArrow@100+300", "downArrow@800+300", "space@1150+700");
        var (bike, action) = (master._bike_script, master._action_script);
        int Boosts() => action._as.oneShots.Count(c => c == action._se_speed);
        bool OnWheels() => bike._ground_front > 0 && bike._ground_rear > 0
            && bike.transform.position.y < 0.05f && bike.transform.up.y > 0.99f;
        Until(() => Boosts() == 1, 400);
        Assert.True(action._front_flip.activeSelf);
        Until(OnWheels, 480);                 // in the air, then down nose first and back on both wheels
        Assert.Equal(1, Boosts());
        Until(() => Boosts() == 2, 400);
        Assert.True(action._back_flip.activeSelf);
        Until(OnWheels, 120);
        Until(() => master._target == 0, 900);
        Assert.Equal(2, Boosts());
        Assert.True(master._time1_2 > master._time1_1 && master._time1_1 > 0);
        var clear = master._goal_set.GetComponent<_ui_clear>();
        Until(() => clear._menu.activeSelf, 400);
        Assert.Equal(master._time1_1.ToString("f1") + "s", clear._text_timer1.text);
        Assert.Equal(master._time1_2.ToString("f1") + "s", clear._text_timer2.text);
        Assert.Equal(0, master._ziko1_1);
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void TheReviewScoresThePizzaAddsTheDaysStarsAndClosingItEndsTheDayWithASave()
    {
        var master = DeliverAndFinish(1, 2);
        var black = Game.Find<_black>();
        float time = master._time1_1, score = master._hyoka_pizza1;
        Until(() => black._state == 2);
        var (h1, h2) = (black._obj_hyoka1.GetComponent<_hyoka>(), black._obj_hyoka2.GetComponent<_hyoka>());
        Assert.True(h1.isActiveAndEnabled && h2.isActiveAndEnabled);
        Assert.Equal(time.ToString("f1") + "s", h1._txt_time.text);
        Assert.Equal(score.ToString("f1") + "p", h1._txt_hyoka_pizza.text);
        Assert.NotEqual("", h1._txt_comment.text);
        Assert.Equal(0, h2._star);            // one pizza ordered: the second card adds nothing
        Assert.Equal(h1._star, master._star_day2);
        Assert.True(h1._star > 0);
        Game.Press("enter");                  // too early: the review stays
        Assert.Equal(2, black._state);
        Game.PressUntil("enter", () => black._state == 3);
        Assert.Equal(3, master._day);
        Until(() => black._state == 0);
        Assert.Equal((3, h1._star), (ES3.Load("_day", 0), ES3.Load("_star_day2", 0)));
        Assert.Equal(0f, master._time1_1);
        Assert.True(master._UI_script._msg_script.isActiveAndEnabled);
        Assert.Empty(Player.exceptions);
    }

    /// <summary>On day 5 the review closed opens the week's results; then Submit for each talk of
    /// the results (or of the day flow's box) while one shows, until done.</summary>
    static _kekka_happyo Results(_black black, Func<bool> done)
    {
        var kekka = black._kekkahappyo_script;
        if (black._state == 2) Game.PressUntil("enter", () => kekka.isActiveAndEnabled);
        for (int end = Time.frameCount + 6000; !done(); Assert.True(Time.frameCount < end))
        {
            Game.RunTo(Time.frameCount + 10);
            if (kekka._msg_script.isActiveAndEnabled || black._msg_script.isActiveAndEnabled) Game.Press("enter");
        }
        return kekka;
    }

    [Fact]
    public void WeekFourWonOnStarsWipesTheStockThenTheEndingCountsTheClearAndGoesBackToTheTitle()
    {
        var master = DeliverAndFinish(4, 5, mine: 10);
        var black = Game.Find<_black>();
        Until(() => black._state == 2);
        var kekka = Results(black, () => black._state == -200);
        Assert.Equal(1, kekka._win);
        Assert.True(kekka._day1_script._player10.activeSelf);
        Assert.False(kekka._day1_script._lisa1.activeSelf);
        Assert.Equal(("41", "00"), (kekka._score_script._txt_score_player.text, kekka._score_script._txt_score_lisa.text));
        Results(black, () => black._state == 20000);
        Assert.Equal((5, 1, 0), (master._week, master._day, master._mochimono_cheese1));
        Results(black, () => Player.sceneName == "title");
        Assert.Equal((1, 1, 1), (ES3.Load("_clear", 0), ES3.Load("_week", 0), ES3.Load("_day", 0)));
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void AWeekLostOnStarsStartsTheSameWeekAgainWithTheStockWiped()
    {
        var master = DeliverAndFinish(1, 5, rival: 10);
        var black = Game.Find<_black>();
        Until(() => black._state == 2);
        var kekka = Results(black, () => Program.Texts().Any(t => t.StartsWith("_txt_score_player: ")));
        Results(black, () => black._state == 20000);
        Assert.Equal(2, kekka._win);
        Assert.Equal((1, 1, 0), (master._week, master._day, master._mochimono_cheese1));
        Assert.Equal("Huh...? Seriously...?", black._msg_script._string1_1);
        Results(black, () => black._state == 0);
        Assert.Equal((1, 1), (master._week, master._day));
        Assert.DoesNotContain(Program.Texts(), t => t.StartsWith("_txt_score_"));
        Assert.True(master._UI_script._msg_script.isActiveAndEnabled);
        Assert.Empty(Player.exceptions);
    }
}
