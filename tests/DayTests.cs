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
        Game.Start("enter@200", "enter@260", "enter@320");
        Game.RunTo(430);
        Assert.Equal("action", Player.sceneName);
        return Game.Find<_black>();
    }

    /// <summary>A save with the progress given (ES3 keys and values), then the title's start (17) into the action scene.</summary>
    static _black Continue(params (string key, int value)[] save)
    {
        Game.NewSave();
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
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // Q1: the second answer is right
        Assert.StartsWith("Correct!", op._msg_script._string1_1);
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => black._state == 0 && ui._obj_msg.activeSelf, 4000);
        Assert.StartsWith("Alright! You made it to work on time!", ui._msg_script._string1_1);
        Assert.Equal((1, 1, 0), (master._week, master._day, master._t_shinkou));
        Assert.Empty(Player.exceptions);
    }

    [Fact]
    public void MorningTalkPaysTheWeekThenMenusLeadToDayTimeAndFreeDrive()
    {
        var black = Continue(("_week", 2), ("_day", 1));
        var master = Game.Find<_master>();
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main.activeSelf);
        Assert.True(ui._obj_kyuryo.activeSelf);
        Assert.Equal((2, 1, 0), (master._week, master._day, master._time_table));
        Game.Press("downArrow", 3);
        Game.Press("enter");                  // 18: the free-drive submenu
        Assert.True(ui._obj_menu_freedrive.activeSelf);
        Assert.False(ui._shop_menu_main.activeSelf);
        Game.Press("backspace");
        Assert.True(ui._shop_menu_main.activeSelf);
        Game.Press("enter");                  // 16: day time
        Assert.Equal(1, master._time_table);
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        Assert.Equal((2, 1), (master._week, master._day));
        Assert.Empty(Player.exceptions);
    }
}
