using UnityEngine;

/// <summary>
/// The action scene's table for the day flow: the talk boxes, the objects that carry the day's
/// screens, the menus with their codes and what starts hidden.
/// </summary>
public static partial class Scenes
{
    static partial void DayFlow(SceneBuilder b)
    {
        var master = b.Get<_master>();
        var ui = b.Get<_UI_action>();
        var black = b.Get<_black>();
        var opening = b.Get<_opening>();
        var tutorial = b.Get<_tutorial_drive>();
        var kekka = b.Get<_kekka_happyo>();
        var clear = b.Get<_ui_clear>();
        b.Input.AddActionListener("Navigate", master._navigate);
        master.gameObject.tag = "GameController";

        // Each talk box on its own object, which its _end hides.
        Message(b, ui, "_obj_msg", "_msg_script");
        Message(b, black, "_obj_msg", "_msg_script");
        Message(b, opening, "_obj_msg", "_msg_script");
        Message(b, tutorial, "_obj_msg", "_msg_script");
        Message(b, tutorial, "_obj_msg_keikoku", "_msg_keikoku_script");
        Message(b, kekka, "_obj_msg", "_msg_script");

        // The objects that carry the day's screens.
        b.Set(black, "_obj_opening", opening);
        b.Set(opening, "_obj_input", b.Get<_keyboard>());
        b.Set(master, "_obj_t_drive", tutorial);
        b.Set(master, "_goal_set", clear);
        b.Set(black, "_obj_kekkahappyo", kekka);
        var days = new[] { b.Get<_star_kanri_kekka>(), b.New<_star_kanri_kekka>(), b.New<_star_kanri_kekka>(), b.New<_star_kanri_kekka>(), b.New<_star_kanri_kekka>() };
        for (int i = 0; i < 5; i++)
        {
            b.Set(kekka, "_obj_day" + (i + 1), days[i]);
            b.Set(kekka, "_day" + (i + 1) + "_script", days[i]);
            days[i].transform.SetParent(kekka.transform, false);
        }
        b.Set(kekka, "_obj_scoreboard", b.Get<_scoreboard>());
        b.Get<_scoreboard>().transform.SetParent(kekka.transform, false);
        var hyoka2 = b.New<_hyoka>();
        hyoka2._number = 2;
        b.Set(black, "_obj_hyoka1", b.Get<_hyoka>());
        b.Set(black, "_obj_hyoka2", hyoka2);
        Stars(b, b.Get<_hyoka>(), b.Get<_star>(), b.Get<_stamp>());
        Stars(b, hyoka2, b.New<_star>(), b.New<_stamp>());
        b.Set(black, "_obj_cameraset_higai1", b.Get<_camera_higai>());
        for (int i = 2; i <= 4; i++) b.Set(black, "_obj_cameraset_higai" + i, b.New<_camera_higai>());
        b.Set(ui, "_menu", b.Get<_pause>());
        b.Set(ui, "_obj_option", b.Get<_option>());
        b.Set(black, "_obj_shop", b.Get<_shop>());
        b.Set(ui, "_shop_menu_order", b.Get<_menu_order>());
        b.Set(ui, "_inventory", b.Get<_inventory>());
        b.Set(ui, "_obj_staffcard", b.Get<_staffcard>());
        b.Set(ui, "_result", b.Get<_result>());
        b.Set(ui, "_obj_kyuryo", b.Get<_coin_kyuryo>());
        b.Set(master, "_timer", b.Get<_timer>());
        b.Set(master, "_meter", b.Get<_meter>());
        b.Set(ui, "_obj_demo", b.Get<_demo>());
        master._demo = Demo;
        // The demo build's closing panel: its skip prompt is the _skip_tutorial it reads.
        var demo = b.Get<_demo>();
        var skip = b.New<_skip_tutorial>(demo.gameObject, "_obj_skip");
        b.Set(demo, "_obj_skip", skip);
        b.Set(demo, "_skip_script", skip);
        b.Inactive(demo, "_obj_setsumei", "_obj_skip");

        // The map view: order 1 and 2 each with its map, recipe card and picture (the scene's own
        // recipe card is the pizza screen's).
        var map = b.Obj(ui, "_menu_map");
        b.Under(ui, "_menu_map", b.Get<_order_map>());
        b.New<_recipe>(map);
        b.Under(ui, "_menu_map", b.Get<_kadai_pic>());
        b.New<_order_map>(map)._number = 2;
        b.New<_recipe>(map)._number = 2;
        b.New<_kadai_pic>(map)._number = 2;

        // One object in two fields where both name it.
        b.Set(black, "_obj_menu_shop_main1", b.Obj(ui, "_shop_menu_main"));
        b.Set(clear, "_menu", b.Obj(ui, "_menu_haitatsu"));
        b.Set(clear, "_menu2", b.Obj(ui, "_menu_haitatsu_end"));
        b.Set(tutorial, "_obj_menu_clear", b.Obj(ui, "_menu_t_clear"));
        b.Set(tutorial, "_obj_menu_finish", b.Obj(ui, "_menu_t_finish"));
        b.Set(tutorial, "_obj_nannido", b.Obj(ui, "_obj_nannido_set"));
        foreach (var f in new[] { "_obj_t2", "_obj_t3", "_obj_t4", "_obj_tips1", "_obj_tips2", "_obj_tips3", "_obj_tips4", "_obj_tips5", "_obj_tips6" })
            b.Set(tutorial, f, b.Obj(ui, f));

        // Texts under the panels that show and hide them.
        b.Under(opening, "_obj_mondai", b.Obj(opening, "_text_mondai").transform);
        b.Under(tutorial, "_obj_timer", b.Obj(tutorial, "_txt_timer").transform);

        // The menus and their codes.
        Menu(b, b.Obj(opening, "_obj_mondai"), 0, 25, 26);
        Menu(b, b.Obj(ui, "_shop_menu_order"), 0, 101, 102, 103);
        Menu(b, b.Obj(ui, "_shop_menu_main"), 0, 16, 18, 62, 63, 29, 61, 17);
        // The map view opens over the morning menu (_look_order shows both): its cursor comes later, so its code is the one read.
        Menu(b, map, 0, 8, 10);
        Menu(b, b.Obj(ui, "_obj_menu_freedrive"), 0, 15, 20, 19);
        Menu(b, b.Obj(ui, "_shop_menu_main2"), 0, 13, 63, 29, 61);
        Menu(b, b.Obj(ui, "_menu"), 0, 2, 3, 6, 12, 29);
        Menu(b, b.Obj(ui, "_menu_haitatsu"), 0, 5, 11, 6, 29);
        Menu(b, b.Obj(ui, "_menu_haitatsu_end"), 0, 11, 6, 29);
        Menu(b, b.Obj(ui, "_menu_crash"), 0, 3, 12, 6, 29);
        Menu(b, b.Obj(ui, "_menu_t_clear"), 0, 21, 5, 11);
        foreach (var f in new[] { "_menu_t", "_menu_t_crash", "_menu_t_finish", "_obj_menu_t_drive_pause", "_obj_menu_t_drive_crash" })
            Menu(b, b.Obj(ui, f), 0, 5, 11);
        Menu(b, b.Obj(ui, "_obj_option"), 0, 31, 32, 33, 34, 35, 36, 38, 39, 40, 30);
        Menu(b, b.Obj(ui, "_obj_nannido_set"), 0, 22, 23, 24);

        // Hidden at start: what its OnEnable acts on, and what the day shows on demand.
        b.Inactive(ui, "_menu", "_menu_crash", "_menu_map", "_menu_t", "_menu_t_crash", "_menu_t_clear", "_menu_t_finish",
            "_menu_haitatsu", "_menu_haitatsu_end", "_keikoku", "_keikoku_giveup", "_shop", "_shop_menu_order", "_shop_menu_main",
            "_shop_menu_main2", "_inventory", "_obj_ready", "_obj_kirikae", "_obj_staffcard", "_obj_menu_freedrive",
            "_obj_menu_t_drive_pause", "_obj_menu_t_drive_crash", "_obj_t2", "_obj_t3", "_obj_t4", "_obj_tips1", "_obj_tips2",
            "_obj_tips3", "_obj_tips4", "_obj_tips5", "_obj_tips6", "_obj_nannido_set", "_keikoku_nannido", "_obj_demo",
            "_obj_option", "_obj_tencho_ikari", "_obj_kyuryo", "_result");
        b.Inactive(black, "_obj_hyoka1", "_obj_hyoka2", "_obj_opening", "_obj_shop", "_obj_kekkahappyo", "_obj_make_pizza", "_obj_foodshop",
            "_obj_foodshop_common", "_obj_fin", "_obj_result", "_obj_clear", "_obj_cameraset_higai1", "_obj_cameraset_higai2",
            "_obj_cameraset_higai3", "_obj_cameraset_higai4", "_obj_cameraset_ending", "_obj_night", "_obj_nextday", "_obj_live",
            "_obj_stamp1", "_obj_stamp2", "_obj_stamp1_baked", "_obj_stamp2_baked");
        b.Inactive(opening, "_obj_input", "_obj_mondai", "_obj_black_op");
        b.Inactive(master, "_obj_t_drive", "_goal_set");
        b.Inactive(kekka, "_obj_day1", "_obj_day2", "_obj_day3", "_obj_day4", "_obj_day5", "_obj_scoreboard");
    }

    /// <summary>A talk box of its own, held by both the owner's object field and its _message field.</summary>
    static _message Message(SceneBuilder b, Component owner, string obj, string msg)
    {
        var m = b.New<_message>(owner.gameObject, obj);
        b.Set(owner, obj, m);
        b.Set(owner, msg, m);
        b.Inactive(m.gameObject);
        return m;
    }

    /// <summary>A review card's stars and their stamp, both reading that card's score.</summary>
    static void Stars(SceneBuilder b, _hyoka hyoka, _star star, _stamp stamp)
    {
        star.transform.SetParent(hyoka.transform, false);
        star._hyoka_script = hyoka;
        star._stamp_script = stamp;
        stamp._hyoka_script = hyoka;
        b.Set(star, "_obj_stamp", stamp);
        stamp.transform.SetParent(star.transform, false);
        b.Inactive(stamp.gameObject);
    }
}
