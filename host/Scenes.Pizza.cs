using UnityEngine;

/// <summary>
/// The action scene's table for pizza making (_UI_pizza and the topping prefabs that _hand_guzai
/// drops) and for the food shop (_UI_foodshop, _camera_foodshop, the interview cutscene _foodshop).
/// </summary>
public static partial class Scenes
{
    /// <summary>The toppings: _guzai's _type and the name in _hand_guzai's _hand_/_prefab_ fields.</summary>
    static readonly (int type, string name)[] Toppings =
    {
        (1, "cheese_mozzarella"), (2, "cheese_cheddar"), (3, "cheese_cream"), (4, "cheese_gorgonzola"), (5, "cheese_parmezzan"),
        (11, "meat_salame"), (12, "meat_peperoni"), (13, "meat_sausage"), (14, "meat_beacon"), (15, "meat_chicken"), (16, "meat_purukogi"),
        (21, "seafood_shrimp"), (22, "seafood_squid"), (23, "seafood_scallop"), (24, "seafood_mentaiko"),
        (31, "vegetable_bellpepper"), (32, "vegetable_tomato"), (33, "vegetable_mushroom"), (34, "vegetable_potato"),
        (35, "vegetable_olive"), (36, "vegetable_parsley"), (37, "vegetable_chili"), (38, "vegetable_pineapple"),
    };

    /// <summary>The layer that the toppings' trigger colliders share (their overlaps are counted).</summary>
    const int ToppingLayer = 8;

    static partial void PizzaMaking(SceneBuilder b)
    {
        var black = b.Get<_black>();

        // Pizza making, under _black._obj_make_pizza.
        var ui = b.Under(black, "_obj_make_pizza", b.Get<_UI_pizza>());
        ui.tag = "UI_pizza";
        ui.transform.localPosition = new Vector3(0, 0, -500); // the kitchen, away from the streets
        Message(b, ui, "_obj_msg1", "_msg_script");
        b.Set(ui, "_obj_pizza_set1", b.Obj(ui, "_tr_pizza1"));
        b.Set(ui, "_obj_pizza_set2", b.Obj(ui, "_tr_pizza2"));
        ui._dough_script2 = b.New<_dough>(b.Obj(ui, "_tr_pizza2"));
        ui._sauce_script2 = b.New<_sauce>(b.Obj(ui, "_tr_pizza2"));
        ui._sauce_script2._number = 2;
        ui._guzai_script2 = b.New<_hand_guzai>(ui.gameObject);
        b.Under(ui, "_tr_pizza1", b.Get<_dough>());
        b.Under(ui, "_tr_pizza1", b.Get<_sauce>());
        // The topping layers: a tagged object on each pizza, with the dough's top face under it
        // for the toppings to land on. The hands hold the toppings above the pizza.
        for (int n = 1; n <= 2; n++)
        {
            var layer = b.Obj(ui, "_tr_guzai" + n);
            layer.tag = n == 1 ? "tr_guzai" : "tr_guzai2";
            layer.transform.SetParent(b.Obj(ui, "_tr_pizza" + n).transform, false);
            var dough = new GameObject("dough").AddComponent<BoxCollider>();
            dough.transform.SetParent(layer.transform, false);
            dough.center = new Vector3(0, -0.05f, 0);
            dough.size = new Vector3(0.4f, 0.1f, 0.4f);
        }
        var hands = new[] { b.Under(ui, "_tr_parent", b.Get<_hand_guzai>()), b.Under(ui, "_tr_parent", ui._guzai_script2) };
        foreach (var hand in hands) hand.transform.localPosition = new Vector3(0, 1.3f, 0.128f);
        // The oven stands higher than the table: a baked topping that is still on the pizza is
        // above 1.5; one that fell off is not.
        b.Obj(ui, "_tr_grill").transform.localPosition = new Vector3(0, 0.5f, 1);
        foreach (var (type, name) in Toppings)
        {
            var prefab = Topping(type, name);
            foreach (var hand in hands)
            {
                b.Set(hand, "_prefab_" + name, prefab);
                if (type != 1) b.Inactive(hand, "_hand_" + name);
            }
        }
        b.Under(ui, "_obj_kadai", b.Get<_recipe>());
        b.New<_recipe>(b.Obj(ui, "_obj_kadai"))._number = 2;
        b.Under(ui, "_obj_money", b.Get<_money>());
        b.Under(ui, "_obj_name", b.Get<_name>());
        b.Under(ui, "_obj_name_finish", b.Get<_name_finish>());
        b.Under(ui, "_obj_hyoki_mariage", b.Get<_hyoki_mariage>());
        b.Under(ui, "_obj_kagayaki1", b.Get<_kagayaki>());
        b.Under(ui, "_obj_sousa", b.Get<_koukyuu_kirikae>());
        b.Under(ui, "_obj_countdown", b.Obj(ui, "_text_timer").transform);
        Menu(b, b.Obj(ui, "_obj_menu_dough"), 1, 1, 2, 3);
        Menu(b, b.Obj(ui, "_obj_menu_sauce"), 1, 4, 5, 6, 7, 8, 9, 10, 11, 12);
        Menu(b, b.Obj(ui, "_obj_menu_guzai"), 1, 13, 14, 15, 16, 58);
        // Each topping menu shows its prices (_cost_hyoji) by its cursor; the last entry, back, has none.
        var toppingMenus = new[]
        {
            ("_obj_menu_cheese", new[] { 18, 19, 20, 21, 22, 17 }), ("_obj_menu_meat", new[] { 28, 29, 30, 31, 32, 33, 17 }),
            ("_obj_menu_seafood", new[] { 38, 39, 40, 41, 17 }), ("_obj_menu_vegetable", new[] { 48, 49, 50, 51, 52, 53, 54, 55, 17 }),
        };
        foreach (var (field, codes) in toppingMenus)
        {
            var cost = field == "_obj_menu_cheese" ? b.Under(ui, field, b.Get<_cost_hyoji>()) : b.New<_cost_hyoji>(b.Obj(ui, field));
            cost._waku_script = Menu(b, b.Obj(ui, field), 1, codes);
            cost._back = codes.Length;
        }
        b.Inactive(black, "_obj_make_pizza");
        b.Inactive(ui, "_obj_menu_guzai", "_obj_menu_cheese", "_obj_menu_meat", "_obj_menu_seafood", "_obj_menu_vegetable",
            "_obj_keikoku_bake", "_obj_keikoku_sauce", "_obj_kagayaki1", "_obj_kagayaki2", "_obj_timer");

        // The food shop: _camera_foodshop on _obj_foodshop_common shows the shop and its UI.
        var shop = b.Get<_UI_foodshop>();
        var cam = b.Get<_camera_foodshop>();
        Message(b, shop, "_obj_msg", "_msg_script");
        b.Under(black, "_obj_foodshop_common", cam);
        b.Set(cam, "_obj_UI", shop);
        var menu = b.Obj(shop, "_obj_menu");
        foreach (var m in new[] { "_obj_menu_main", "_obj_menu_buy", "_obj_menu_talk" }) b.Obj(shop, m).transform.SetParent(menu.transform, false);
        Menu(b, b.Obj(shop, "_obj_menu_main"), 2, 1, 2, 3);
        Menu(b, b.Obj(shop, "_obj_menu_buy"), 2, 4, 5, 6, 7);
        Menu(b, b.Obj(shop, "_obj_menu_talk"), 2, 8, 9, 10, 11, 12, 13, 14, 15, 7);
        shop._value_script1 = b.Under(shop, "_obj_menu_buy", b.Get<_money_value>());
        shop._value_script2 = b.New<_money_value>(b.Obj(shop, "_obj_menu_buy"));
        shop._value_script3 = b.New<_money_value>(b.Obj(shop, "_obj_menu_buy"));
        b.Under(shop, "_obj_menu_talk", b.Get<_new_foodshop>());
        for (int n = 2; n <= 8; n++) b.New<_new_foodshop>(b.Obj(shop, "_obj_menu_talk"))._number = n;
        b.Inactive(black, "_obj_foodshop_common");
        b.Inactive(shop.gameObject, menu);
        b.Inactive(shop, "_obj_menu_buy", "_obj_menu_talk");

        // The shopkeeper interview cutscene.
        Message(b, b.Under(black, "_obj_foodshop", b.Get<_foodshop>()), "_obj_msg1", "_msg_script");
        b.Inactive(black, "_obj_foodshop");
    }

    /// <summary>
    /// A topping prefab (an asset, not in the scene): _guzai with its _type, three raw and three
    /// baked looks, a Rigidbody, a solid collider that lands on the dough and a trigger on the
    /// toppings' layer; blank art.
    /// </summary>
    static GameObject Topping(int type, string name)
    {
        var g = new GameObject("_prefab_" + name) { layer = ToppingLayer };
        g.SetActive(false);
        var guzai = g.AddComponent<_guzai>();
        guzai._type = type;
        guzai._tr_parent = g.transform;
        guzai._obj_parent = g;
        guzai._rb = g.AddComponent<Rigidbody>();
        g.AddComponent<BoxCollider>().size = new Vector3(0.03f, 0.01f, 0.03f);
        var trigger = g.AddComponent<BoxCollider>();
        trigger.size = new Vector3(0.03f, 0.01f, 0.03f);
        trigger.isTrigger = true;
        GameObject Look(string n) { var c = new GameObject(n); c.transform.SetParent(g.transform, false); return c; }
        guzai._obj_raw1 = Look("_obj_raw1"); guzai._obj_raw2 = Look("_obj_raw2"); guzai._obj_raw3 = Look("_obj_raw3");
        guzai._obj_baked1 = Look("_obj_baked1"); guzai._obj_baked2 = Look("_obj_baked2"); guzai._obj_baked3 = Look("_obj_baked3");
        var premium = g.AddComponent<_material_koukyuu>();
        premium._guzai_script = guzai;
        premium._rd = guzai._obj_raw1.AddComponent<MeshRenderer>();
        premium._mt1 = new Material { name = "_mt1" };
        premium._mt2 = new Material { name = "_mt2" };
        Player.MakePrefab(g);
        g.SetActive(true);
        return g;
    }
}
