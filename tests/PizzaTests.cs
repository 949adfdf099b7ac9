using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Pizza making and the food shop, from the program's start with keys.</summary>
public class PizzaTests
{
    // From the title (progress saved) into the action scene's morning: the talk is closed at 520.
    static readonly string[] ToMorning = { "enter@200", "enter@220", "enter@520" };

    /// <summary>A new save holding the progress given, then the start with the keys.</summary>
    static void Start(object[] save, params IEnumerable<string>[] keys)
    {
        Game.NewSave();
        ES3.Save("_gengo", "en");
        for (int i = 0; i < save.Length; i += 2)
            if (save[i + 1] is int n) ES3.Save((string)save[i], n); else ES3.Save((string)save[i], (string)save[i + 1]);
        Game.Start(ToMorning.Concat(keys.SelectMany(k => k)).ToArray());
    }

    /// <summary>A key pressed count times, step frames apart from frame from.</summary>
    static IEnumerable<string> Presses(string key, int from, int count, int step = 45) =>
        Enumerable.Range(0, count).Select(i => key + "@" + (from + i * step));

    static string[] Keys(params string[] keys) => keys;

    // Morning menu (16, 18, 62, ...): 62 opens the food shop; its greeting is closed at 740.
    static readonly string[] ToFoodShop = { "downArrow@540", "downArrow@550", "enter@570" };

    [Fact]
    public void FoodShopFirstVisitGivesTheCheddarAndTellsTheIntro()
    {
        Start(new object[] { "_t_shinkou", 8, "_week", 1, "_day", 2, "_time_table", 0 }, ToFoodShop, Presses("enter", 765, 15));
        Game.RunTo(700);
        var master = Game.Find<_master>();
        var shop = Game.Find<_UI_foodshop>();
        Assert.Equal(1, master._mochimono_cheese2);
        Assert.Equal(1, ES3.Load("_t_foodshop", 0));
        Assert.False(shop._obj_menu.activeInHierarchy);
        Game.RunTo(1420);
        Assert.True(shop._obj_menu.activeInHierarchy);
        Assert.Equal(1, shop._sousa);
        NoExceptions();
    }

    [Fact]
    public void FoodShopBuyingACheeseChargesCountsMarksAndSaves()
    {
        // Main menu 1 opens buy (cursor on slot 4), Submit buys the first slot: 40, or 50 for cheddar.
        Start(new object[] { "_t_shinkou", 8, "_week", 1, "_day", 2, "_time_table", 0, "_t_foodshop", 1, "_money", 100 },
            ToFoodShop, Keys("enter@740", "enter@780", "enter@800"));
        Game.RunTo(810);
        var master = Game.Find<_master>();
        var cheese = Game.Find<_UI_foodshop>()._sentakushi_buy1;
        int price = cheese == 2 ? 50 : 40;
        Assert.Equal(100 - price, master._money);
        Assert.Equal(1, (int)typeof(_master).GetField("_mochimono_cheese" + cheese).GetValue(master));
        Assert.Equal(1, master._bought_foodshop1);
        Assert.Equal(100 - price, ES3.Load("_money", 0));
        Assert.Equal(1, ES3.Load("_bought_foodshop1", 0));
        NoExceptions();
    }

    [Fact]
    public void FoodShopTalkUnlocksByDayMarksTheTopicHeardThenLeaveGoesBackToTheMorningMenu()
    {
        // Week 1 day 3: topic 2 (from day 13) unlocks; 2 opens talk, down and Submit hear it
        // (8 pages), Cancel back, 3 leaves (goodbye), then the morning menu again.
        Start(new object[] { "_t_shinkou", 8, "_week", 1, "_day", 3, "_time_table", 0, "_t_foodshop", 1 },
            ToFoodShop, Keys("enter@740", "downArrow@760", "enter@780", "downArrow@800", "enter@820"), Presses("enter", 865, 8),
            Keys("backspace@1200", "downArrow@1220", "downArrow@1230", "enter@1250", "enter@1300"));
        Game.RunTo(790);
        var master = Game.Find<_master>();
        Assert.Equal(1, master._talk_foodshop1);
        Assert.Equal(1, master._talk_foodshop2);
        Assert.Equal(0, master._talk_foodshop3);
        Game.RunTo(830);
        Assert.Equal(2, master._talk_foodshop2);
        var ui = Game.Find<_UI_action>();
        Game.RunTo(1290);
        Assert.False(ui._shop_menu_main.activeInHierarchy);
        Game.RunTo(1450);
        Assert.True(ui._shop_menu_main.activeInHierarchy);
        Assert.False(Game.Find<_black>()._obj_foodshop_common.activeInHierarchy);
        Assert.Equal(2, ES3.Load("_talk_foodshop2", 0));
        NoExceptions();
    }

    [Fact]
    public void FoodShopRefusesTooLittleMoneyAndALockedTopic()
    {
        // 30G buys no cheese (40 or 50); topic 3 needs 10 stars.
        Start(new object[] { "_t_shinkou", 8, "_week", 1, "_day", 2, "_time_table", 0, "_t_foodshop", 1, "_money", 30 },
            ToFoodShop, Keys("enter@740", "enter@780", "enter@800", "backspace@820", "downArrow@840", "enter@860",
                "downArrow@880", "downArrow@890", "enter@910"));
        Game.RunTo(930);
        var master = Game.Find<_master>();
        var shop = Game.Find<_UI_foodshop>();
        Assert.Equal(30, master._money);
        Assert.Equal(0, master._bought_foodshop1 + master._mochimono_cheese1 + master._mochimono_cheese2);
        Assert.Equal(0, master._talk_foodshop3);
        Assert.True(shop._obj_menu.activeInHierarchy);
        Assert.Equal(10, shop._sousa);
        NoExceptions();
    }

    [Fact]
    public void InterviewCutsceneEndsWithStep5AndANewDayOpenedByTheCameraTour()
    {
        // Story step 4: closing the evening talk takes the shopkeeper to Marco's (_black 100).
        Start(new object[] { "_t_shinkou", 4, "_week", 1, "_day", 1, "_time_table", 2, "_t_foodshop", 1 }, Presses("enter", 570, 44, 50));
        Game.RunTo(600);
        var master = Game.Find<_master>();
        var black = Game.Find<_black>();
        Assert.True(black._obj_foodshop.activeInHierarchy);
        Assert.Equal(1, master._day);
        Game.RunTo(2800);
        Assert.Equal(20, Game.Find<_foodshop>()._state);
        Assert.Equal(5, master._t_shinkou);
        Assert.Equal(2, master._day);
        Assert.Equal(102, black._state);
        Game.RunTo(3300);                     // the storm's night over: the week's camera tour, in weather 3
        var tour = black._obj_cameraset_higai1.GetComponent<_camera_higai>();
        Assert.True(tour.isActiveAndEnabled && tour._camera1.activeSelf);
        Assert.Equal(3, master._order_weather);
        Game.RunTo(3460);
        Assert.True(tour._camera2.activeSelf && !tour._camera1.activeSelf);
        Game.RunTo(4750);                     // its last shot held, then the morning and step 6's talk
        Assert.False(black._obj_cameraset_higai1.activeSelf);
        Assert.Equal(6, master._t_shinkou);
        Assert.Empty(Player.exceptions);
    }

    /// <summary>Week 1 day 2 (and the save given): customer 1-3 is picked and accepted; the pizza screen opens.</summary>
    static _UI_pizza Order(int customer, params object[] save)
    {
        Start(new object[] { "_t_shinkou", 8, "_week", 1, "_day", 2, "_time_table", 1 }.Concat(save).ToArray());
        Game.RunTo(430);
        var ui = Game.Find<_UI_action>();
        Game.PressUntil("enter", () => ui._shop_menu_main2.activeSelf);
        Game.Press("enter");                  // 13: the order list
        Pick(customer - 1);                   // the customer's map
        Game.Press("enter");                  // accept (8)
        return Game.Find<_black>()._UI_pizza_script;
    }

    /// <summary>From the order talk through the memorise time to the dough menu.</summary>
    static void ToDough(_UI_pizza p) => Game.PressUntil("enter", () => p._obj_menu_dough.activeInHierarchy, 4000);

    /// <summary>A menu entry: down count times, then Submit.</summary>
    static void Pick(int down)
    {
        for (int i = 0; i < down; i++) Game.Press("downArrow");
        Game.Press("enter");
    }

    [Fact]
    public void PizzaScreenReadsTheOrderStoresTheRecipeThenCountsDownAndTimesTheMemorising()
    {
        var p = Order(1);
        var master = Game.Find<_master>();
        Game.PressUntil("enter", () => p._state == 2);
        Assert.Equal("The order is <color=red>Margherita Pizza</color>！", p._msg_script._string1_1);
        Game.PressUntil("enter", () => p._state == 3);
        Assert.Equal((true, "3"), (p._obj_countdown.activeSelf, p._text_timer.text));
        Assert.Contains("_text_timer: 3", Program.Texts());
        Game.RunTo(Time.frameCount + 70);
        Assert.Equal("1", p._text_timer.text);
        Game.RunTo(Time.frameCount + 30);
        Assert.Equal(4, p._state);
        Assert.True(p._obj_kadai.activeSelf && p._obj_timer.activeSelf);
        Assert.DoesNotContain(Program.Texts(), t => t.StartsWith("_text_timer: "));
        // The recipe card, shown now, stores what the order expects.
        Assert.Equal((1, 1, 0, 0), (master._order1_dough, master._order1_sauce, master._order1_c2, master._order2_dough));
        Assert.Equal(18, master._order1_c1 + master._order1_v2);
        Game.RunTo(Time.frameCount + 400);
        Assert.InRange(p._tr_timer.sizeDelta.x, 1300, 1500);
        Game.RunTo(Time.frameCount + 400);
        Assert.Equal(5, p._state);
        Assert.False(p._obj_kadai.activeSelf);
        Assert.Equal("It's Over! Over!", p._msg_script._string1_1);
        Game.PressUntil("enter", () => p._state == 6);
        Assert.Equal(60 + 20 * 18, p._yosan1);
        Assert.EndsWith("The budget is <color=red>420G</color>！", p._msg_script._string1_2);
        NoExceptions();
    }

    [Fact]
    public void TheSeafoodCardAndTheOrderItStoresAgreeOnTheSquidAndTheScallop()
    {
        var p = Order(2, "_sentakushi2", 205); // customer 205: a seafood pizza
        var master = Game.Find<_master>();
        Game.PressUntil("enter", () => p._state == 4);
        var card = Player.Objects().Select(g => g.GetComponent<_recipe>()).First(r => r != null && r._number == 1);
        while (master._order1_s1 == 6)        // an offset of 0 hides the fault: the card draws again when enabled again
        {
            card.gameObject.SetActive(false);
            card.gameObject.SetActive(true);
        }
        Assert.Contains($"{master._order1_s2}* Squid\n", card._txt.text);
        Assert.EndsWith($"{master._order1_s3}* Scallop", card._txt.text);
        NoExceptions();
    }

    [Fact]
    public void ChicagoDoughIsChargedAndSkipsToToppingsThenTheSauceIsChargedAndTheMoneySettled()
    {
        var p = Order(1, "_money", 100);
        var master = Game.Find<_master>();
        ToDough(p);
        Pick(2);                              // 3: Chicago, 70
        Assert.Equal(70, p._shiyoukingaku);
        Game.RunTo(Time.frameCount + 30);     // the dough lands
        Assert.True(p._obj_menu_guzai.activeSelf);
        Assert.False(p._obj_menu_sauce.activeSelf);
        Pick(4);                              // 58: bake, but the sauce is missing
        Assert.True(p._obj_keikoku_sauce.activeSelf);
        Game.Press("enter");
        Assert.True(p._obj_menu_sauce.activeSelf);
        Pick(1);                              // 5: salsa, 30
        Assert.Equal((3, 2), (p._type_dough1, p._type_sauce1));
        Assert.Equal(100, p._shiyoukingaku);
        Game.RunTo(Time.frameCount + 60);     // the sauce lands: the pizza is done
        Assert.Equal(p._yosan1, master._money); // 100G, plus the budget, less the 100 spent
        Assert.Equal(13, p._state);
        NoExceptions();
    }

    /// <summary>The dough and sauce that many entries down (Italian, tomato), then the topping categories.</summary>
    static void DoughAndSauce(_UI_pizza p, int dough = 0, int sauce = 0)
    {
        ToDough(p);
        Pick(dough);
        Game.RunTo(Time.frameCount + 30);
        Pick(sauce);
        Game.RunTo(Time.frameCount + 60);
    }

    /// <summary>From a topping in the hand back to the categories, bake (58) and confirm; into the oven.</summary>
    static void Bake()
    {
        Game.Press("backspace");
        Game.Press("backspace");
        Pick(4);
        Game.Press("enter");
        Game.RunTo(Time.frameCount + 100);
    }

    static List<_guzai> Toppings() => Player.Objects().Select(g => g.GetComponent<_guzai>()).Where(g => g != null).ToList();

    [Fact]
    public void NavigateMovesTheHandSubmitDropsToppingsOnThePizzaAndAPremiumOneUsesTheStock()
    {
        var p = Order(1, "_mochimono_cheese1", 1);
        var master = Game.Find<_master>();
        DoughAndSauce(p);
        Pick(0);                              // 13: cheese
        Pick(0);                              // 18: mozzarella
        Assert.Contains("_text: Use Gorgeous Mozzarella Cheeses\n01 lefts", Program.Texts());
        Game.Press("tab");                    // premium: one in stock
        Assert.Equal(1, p._use_koukyuu_cheese1);
        Game.Press("enter");
        Assert.Equal(0, master._mochimono_cheese1);
        Assert.Equal(0, p._use_koukyuu_cheese1);
        Assert.Equal(60, p._shiyoukingaku);
        var hand = p._guzai_script1.transform;
        float x = hand.position.x;
        Game.Press("rightArrow", 15);
        Assert.Equal(x + 0.1f, hand.position.x, 3);
        Game.Press("enter");
        Assert.Equal(80, p._shiyoukingaku);
        var drops = Toppings();
        Assert.Equal(2, p._haichi_kosuu1);
        Assert.Equal(new[] { 1, 0 }, drops.Select(g => g._koukyuu));
        Assert.All(drops, g => Assert.Same(p._tr_guzai1, g.transform.parent));
        Assert.Equal(0.1f, drops[1].transform.position.x - drops[0].transform.position.x, 3);
        Bake();                               // in the oven a premium one counts ten
        Assert.Equal(11, p._guzai1_cheese1);
        NoExceptions();
    }

    [Fact]
    public void AToppingBeyondTheBudgetPlusTheMoneyIsRefused()
    {
        // Budget 420 and 40G: after dough and sauce (60) eight pineapples (50) reach 460; the ninth is refused.
        var p = Order(1, "_money", 40);
        DoughAndSauce(p);
        Pick(3);                              // 16: vegetables
        Pick(7);                              // 55: pineapple
        for (int i = 0; i < 9; i++) Game.Press("enter");
        Assert.Equal(460, p._shiyoukingaku);
        Assert.Equal(8, p._haichi_kosuu1);
        Assert.Equal(8, Toppings().Count);
        NoExceptions();
    }

    [Fact]
    public void TwoOrdersAreMadeInTurnBakedScoredAndSettledThenTheRiderLeaves()
    {
        // Customer 3 orders pizza 3 twice: American dough (2), barbecue sauce (3), mozzarella, pepperoni, bell pepper.
        var p = Order(3, "_money", 100);
        var master = Game.Find<_master>();
        var black = Game.Find<_black>();
        DoughAndSauce(p);                     // Italian and tomato: both wrong
        Pick(4);
        Game.Press("enter");                  // the first pizza is done: the second order's turn
        Game.PressUntil("enter", () => p._phase == 2 && p._obj_menu_dough.activeInHierarchy);
        DoughAndSauce(p, 1, 2);               // American and barbecue
        Pick(3);
        Pick(5);                              // 53: parsley, mozzarella's pairing
        Game.Press("enter");
        Bake();
        // None of the ordered toppings: less than half of each costs 7 a piece.
        Assert.Equal(100 - 20 - 30 - 7 * (master._order1_c1 + master._order1_m2 + master._order1_v1), master._hyoka_pizza1);
        Assert.Equal(100 - 7 * (master._order2_c1 + master._order2_m2 + master._order2_v1) + 1.5f, master._hyoka_pizza2);
        Assert.Equal((1, 0), (master._mariage1_unlock, master._mariage2_unlock));
        Assert.Equal(100 + p._yosan1 - 60 + p._yosan2 - 80, master._money);
        Game.PressUntil("enter", () => black._state == 8);
        Game.RunTo(Time.frameCount + 60);
        Assert.False(black._obj_make_pizza.activeSelf);
        Assert.Equal(2, master._target);
        NoExceptions();
    }

    static readonly string[] Mine = { "_UI_pizza.", "_guzai.", "_dough.", "_sauce.", "_money.", "_recipe.", "_UI_foodshop.", "_foodshop.",
        "_money_value.", "_inventory.", "_new_foodshop.", "_message.", "_waku.", "_cost_hyoji." };

    static void NoExceptions() => Assert.DoesNotContain(Player.exceptions, e => Mine.Any(e.StackTrace.Contains));
}
