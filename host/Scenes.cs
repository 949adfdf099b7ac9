using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The builders of the game's three scenes, "logo", "title" and "action", with the table of what
/// only each scene knew.
/// </summary>
public static partial class Scenes
{
    public static readonly Type[] Logo = { typeof(_black_logo) };
    public static readonly Type[] Title =
    {
        typeof(_master_title), typeof(_UI_title), typeof(_black_title), typeof(_option_title), typeof(_gengo_title),
        typeof(_device_title), typeof(_storm_title), typeof(_tatsumaki_title), typeof(_yure_title), typeof(_press_start),
        typeof(_karaoke), typeof(_mask_karaoke), typeof(_pizza_face), typeof(_bandaid), typeof(_keikoku_fps),
    };

    /// <summary>The demo build: its title's and action scene's masters have _demo ticked.</summary>
    public static bool Demo;

    public static void Register()
    {
        Player.RegisterScene("logo", BuildLogo);
        Player.RegisterScene("title", BuildTitle);
        Player.RegisterScene("action", BuildAction);
    }

    /// <summary>Every other component type of the game's scripts; menu cursors come from the table.</summary>
    public static readonly Type[] Action = SceneBuilder.Components()
        .Where(t => !Logo.Contains(t) && !Title.Contains(t) && t != typeof(_waku) && t != typeof(_waku_title)
            && t != typeof(_guzai) && t != typeof(_material_koukyuu) // toppings: prefabs only
            && t != typeof(_stone) && t != typeof(_pizza_set) && t != typeof(_mizushibuki) && t != typeof(_kirakira) && t != typeof(_particle_hibana)).ToArray(); // the drive's prefabs

    static void BuildAction()
    {
        var b = new SceneBuilder(Action, "UI");
        DayFlow(b);
        PizzaMaking(b);
        Drive(b);
        b.Finish();
    }

    // The action scene's table, one part for each of its screens.
    static partial void DayFlow(SceneBuilder b);
    static partial void PizzaMaking(SceneBuilder b);
    static partial void Drive(SceneBuilder b);

    static void BuildLogo() => new SceneBuilder(Logo).Finish();

    static void BuildTitle()
    {
        var b = new SceneBuilder(Title);
        var master = b.Get<_master_title>();
        var ui = b.Get<_UI_title>();
        master._demo = Demo;
        b.Input.AddActionListener("Navigate", master._navigate);
        Cursor<_waku_title>(b, b.Obj(ui, "_obj_menu_title"), 17, 18, 19, 50, 52);
        Cursor<_waku_title>(b, b.Obj(ui, "_obj_option"), 21, 22, 23, 24, 25, 28, 26, 27, 20);
        Cursor<_waku_title>(b, b.Obj(ui, "_obj_credit"), 51);
        Cursor<_waku_title>(b, b.Obj(ui, "_obj_menu_nannido"), 29, 30);
        Cursor<_waku_title>(b, b.Obj(ui, "_obj_menu_skip_tutorial"), 31, 32);
        var option = b.Under(ui, "_obj_option", b.Get<_option_title>());
        foreach (var f in typeof(_option_title).GetFields().Where(f => f.FieldType == typeof(_arrow)))
            b.Set(option, f.Name, b.New<_arrow>(b.Obj(ui, "_obj_option"), f.Name));
        // The karaoke: its lines and cameras follow the title music, a blank clip as long as its cues.
        master._bgm_title = new AudioClip { name = "_bgm_title", length = 24 };
        var karaoke = b.Under(ui, "_obj_karaoke", b.Get<_karaoke>());
        b.Inactive(karaoke, "_2", "_3", "_4", "_5", "_obj_camera3");
        b.Obj(ui, "_obj_karaoke").transform.localPosition = new Vector3(0, -1000, 0);
        b.Under(master, "_obj_fps", b.Obj(master, "_text_fps").transform);
        b.Inactive(ui, "_obj_menu_title", "_obj_option", "_obj_credit", "_obj_keikoku_delete", "_obj_menu_nannido", "_obj_menu_skip_tutorial");
        b.Inactive(b.Get<_keikoku_fps>(), "_obj");
        b.Finish();
    }

    /// <summary>A menu's cursor (_waku or _waku_title) under its menu object, with each entry's action code.</summary>
    public static T Cursor<T>(SceneBuilder b, GameObject menu, params int[] actions) where T : MonoBehaviour
    {
        var w = b.New<T>(menu, typeof(T).Name);
        typeof(T).GetField("_kazu").SetValue(w, actions.Length);
        for (int i = 0; i < actions.Length; i++)
            typeof(T).GetField("_action" + (i + 1)).SetValue(w, actions[i]);
        return w;
    }

    /// <summary>An action-scene menu's cursor: _script_type 0 action, 1 pizza, 2 food shop.</summary>
    public static _waku Menu(SceneBuilder b, GameObject menu, int scriptType, params int[] actions)
    {
        var w = Cursor<_waku>(b, menu, actions);
        w._script_type = scriptType;
        return w;
    }
}
