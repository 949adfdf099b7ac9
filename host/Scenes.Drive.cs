using UnityEngine;

/// <summary>
/// The action scene's drive: a blank flat ground, the bike with its probes, the drop-offs and
/// their arrows, the traffic, the rider placeholder and the objects that start inactive.
/// </summary>
public static partial class Scenes
{
    static partial void Drive(SceneBuilder b)
    {
        var master = b.Get<_master>();
        var bike = b.Get<_bike>();
        var bk = bike.gameObject;

        // A blank placeholder ground: a flat static box on layer 0, its top at y 0, from just
        // behind the start to past the farthest drop-off.
        var ground = new GameObject("ground");
        ground.transform.position = new Vector3(0, -0.5f, 190);
        ground.AddComponent<BoxCollider>().size = new Vector3(120, 1, 400);

        // The bike at its start pose on the ground, its Rigidbody and body collider (layer 6) on
        // the _bike object; the steering and lean actions hooked to it. The Rigidbody's angular
        // drag 1.5 (not the default 0.05) lets a flip's spin die down in the air.
        bk.tag = "Player";
        bk.layer = 6;
        bk.transform.position = new Vector3(0, 0.3f, 0);
        b.Set(bike, "_tr", bk);
        var rb = bk.AddComponent<Rigidbody>();
        rb.angularDrag = 1.5f;
        b.Set(bike, "_rb", rb);
        var body = bk.AddComponent<BoxCollider>();
        body.center = new Vector3(0, 0.9f, 0);
        body.size = new Vector3(0.5f, 1.8f, 1.6f);
        b.Input.AddActionListener("Handle", bike._handle);
        b.Input.AddActionListener("Balance", bike._balance);
        foreach (var (owner, field) in new (Component, string)[] { (master, "_tr_bike"), (b.Get<_goal>(), "_tr_bike"),
            (b.Get<_arrow_goal>(), "_tr_bike"), (b.Get<_camera_bike>(), "_tr_bike"), (b.Get<_effector_tire>(), "_tr_bike"),
            (b.Get<_arrow_kanri>(), "_tr_bike"), (b.Get<_fukki_position>(), "_tr_bike") })
            b.Set(owner, field, bk);
        var respawn = new GameObject("_tr_fukki");
        respawn.transform.position = bk.transform.position;
        b.Set(bike, "_tr_fukki", respawn);
        b.Set(b.Get<_fukki_position>(), "_tr_fukki", respawn);

        // The probes, triggers that follow the bike: front wheel, the ten rear-wheel probes, the
        // rider and the front bumper.
        Probe(b.Get<_tire_hantei>(), bk, new Vector3(0, 0.05f, 0.6f), 0.3f);
        var rear = b.Get<_kanri_rear>();
        rear.transform.SetParent(bk.transform, false);
        var probes = new[] { "_rear45_script", "_rear68_script", "_rear90_script", "_rear113_script", "_rear135_script",
            "_rear158_script", "_rear180_script", "_rear203_script", "_rear225_script", "_rear_hara_script" };
        foreach (var p in probes)
            b.Set(rear, p, Probe(p == probes[0] ? b.Get<_hantei_rear>() : b.New<_hantei_rear>(rear.gameObject, p),
                rear.gameObject, new Vector3(0, 0.05f, -0.6f), 0.3f));
        var driver = Probe(b.Get<_driver_hantei>(), bk, new Vector3(0, 1.5f, 0), 0.55f);
        Probe(b.Get<_syototsu_hantei>(), bk, new Vector3(0, 0.6f, 0.9f), 0.3f);
        b.Inactive(driver, "_obj_fukitobi", "_obj_tire_front_crash", "_obj_tire_rear_crash", "_obj_handle_crash",
            "_obj_tank_crash", "_obj_seat_crash", "_obj_box_crash");
        var rider = b.Obj(driver, "_tr_driver");
        b.Set(b.Get<_camera_bike>(), "_tr_driver", rider);
        b.Set(b.Get<_body>(), "_tr_driver", rider);

        // The flip check reads the heights of points on the bike: top over base, front over rear.
        var action = b.Get<_action>();
        action.transform.SetParent(bk.transform, false);
        b.Obj(action, "_tr_top").transform.localPosition = new Vector3(0, 1.5f, 0);
        b.Obj(action, "_tr_base").transform.localPosition = new Vector3(0, 0.5f, 0);
        b.Obj(action, "_tr_tire_front").transform.localPosition = new Vector3(0, 0.3f, 0.6f);
        b.Obj(action, "_tr_tire_back").transform.localPosition = new Vector3(0, 0.3f, -0.6f);
        b.Set(action, "_tr_driver", rider);

        // The rider placeholder "char" with the bones of _char's first naming scheme.
        var hips = new GameObject("Hips");
        var chr = new GameObject("char");
        chr.transform.SetParent(rider.transform, false);
        hips.transform.SetParent(chr.transform, false);
        foreach (var bone in new[] { "LeftUpLeg", "LeftLeg", "RightUpLeg", "RightLeg", "LeftArm", "LeftForeArm", "RightArm", "RightForeArm", "Neck" })
            new GameObject(bone).transform.SetParent(hips.transform, false);

        // The cameras are the camera scripts' own objects.
        b.Set(master, "_camera_bike", b.Get<_camera_bike>().gameObject.AddComponent<Camera>());
        b.Set(master, "_camera_side", b.Get<_camera_side>().gameObject.AddComponent<Camera>());
        b.Set(master, "_camera_map", b.Get<_camera_map_view>().gameObject.AddComponent<Camera>());
        b.Inactive(bike, "_camera_front");

        // The drop-offs 1 and 2 on the twelve markers placed apart along the ground, triggers off
        // the ground layers, and the arrows that point at them.
        var goal1 = b.Get<_goal>();
        var goal2 = b.New<_goal>();
        goal1._number = 1;
        goal2._number = 2;
        var markers = new Transform[12];
        for (int i = 0; i < 12; i++)
        {
            markers[i] = new GameObject("location" + (i + 1)).transform;
            markers[i].position = new Vector3(i % 2 == 0 ? 0 : 20, 0, 30 * (i + 1));
        }
        var arrow1 = b.Get<_arrow_goal>();
        var arrow2 = b.New<_arrow_goal>();
        arrow1._number = 1;
        arrow2._number = 2;
        foreach (var (goal, arrow) in new[] { (goal1, arrow1), (goal2, arrow2) })
        {
            for (int i = 0; i < 12; i++) b.Set(goal, "_tr" + (i + 1), markers[i]);
            DropOff(goal);
            b.Set(goal, "_tr_bike", bk);
            b.Inactive(goal, "_dummy");
            b.Set(arrow, "_goal_script", goal);
            b.Set(arrow, "_tr_goal", goal.transform);
            b.Set(arrow, "_tr_bike", bk);
        }
        b.Set(master, "_goal_script2", goal2);
        b.Set(master, "_arrow_script2", arrow2);
        b.Set(b.Get<_UI_action>(), "_goal_script2", goal2);
        b.Set(b.Get<_arrow_kanri>(), "_tr_goal1", goal1.transform);
        b.Set(b.Get<_arrow_kanri>(), "_tr_goal2", goal2.transform);
        b.Inactive(b.Get<_start>(), "_2ndrun", "_3rdrun");
        // The delivered menus take Submit while shown, as the pause menu does (_pause on them).
        b.New<_pause>(b.Obj(b.Get<_UI_action>(), "_menu_haitatsu"));
        b.New<_pause>(b.Obj(b.Get<_UI_action>(), "_menu_haitatsu_end"));

        // The riding tutorial: its screens on their scripts' objects, the lessons' start pose and
        // their goal ahead on the ground.
        var tutorial = b.Get<_tutorial_drive>();
        var tgoal = b.Get<_goal_tutorial>();
        b.Set(tutorial, "_obj_goal", tgoal);
        b.Set(tutorial, "_obj_countdown", b.Get<_countdown>());
        b.Set(tutorial, "_obj_skip", b.Get<_skip_tutorial>());
        b.Set(tutorial, "_obj_clear", b.Get<_clear_tutorial>());
        b.Inactive(tgoal.gameObject, b.Get<_countdown>().gameObject, b.Get<_skip_tutorial>().gameObject, b.Get<_clear_tutorial>().gameObject);
        DropOff(tgoal);
        tgoal._pos1 = tgoal._pos2 = tgoal._pos3 = tgoal._pos4 = tgoal._pos5 = tgoal._pos6 = new Vector3(0, 0, 30);
        var lesson = new GameObject("_tr_tutorial");
        lesson.transform.position = bk.transform.position;
        for (int i = 1; i <= 6; i++) b.Set(bike, "_tr_tutorial" + i, lesson);
        b.Set(b.Get<_camera_bike>(), "_tr_tutorial1", lesson);

        // Traffic: two cars on waypoints beside the road, shown through _kanri_car.
        var traffic = b.Obj(b.Get<_kanri_car>(), "_obj");
        var car1 = b.Get<_car>();
        var car2 = b.New<_car>(traffic, "_car2");
        foreach (var (car, x) in new[] { (car1, -30f), (car2, 30f) })
        {
            car.transform.SetParent(traffic.transform, false);
            car.transform.position = new Vector3(x, 0, 0);
            car._state_end = 5;
            for (int i = 1; i < 5; i++)
            {
                var w = new GameObject("waypoint" + i).transform;
                w.position = new Vector3(x, 0, 40 * i);
                b.Set(car, "_tr" + i, w);
            }
        }
        b.Set(master, "_car_script2", car2);

        // The prefabs that the drive instantiates: pebbles, the dropped pizza, the splash, the
        // flip's sparkle and the crash's sparks.
        var tire = b.Get<_effector_tire>();
        b.Set(tire, "_stone11", Prefab<_stone>(b));
        b.Set(tire, "_stone12", Prefab<_stone>(b));
        b.Set(tire, "_stone13", Prefab<_stone>(b));
        b.Set(driver, "_pizza", Prefab<_pizza_set>(b));
        b.Set(driver, "_mizushibuki_day", Prefab<_mizushibuki>(b));
        var kirakira = Prefab<_kirakira>(b);
        kirakira._reader = true;
        kirakira._parent = kirakira.gameObject;
        b.Set(action, "_kirakira", kirakira);
        var spark = Prefab<_particle_hibana>(b);
        spark._rb = spark.gameObject.AddComponent<Rigidbody>();
        b.Set(b.Get<_particle_crash>(), "_obj", spark);

        // The river's water level for weeks 1 to 4.
        var suii = b.Get<_suii>();
        (suii._takasa1, suii._takasa2, suii._takasa3, suii._takasa4) = (0, 0.5f, 1, 1.5f);

        // Renderers that scripts index into .materials have as many slots as they index.
        Slots(b.Obj(b.Get<_light_brake>(), "_rd"), 2);
        Slots(b.Obj(b.Get<_light_head>(), "_rd"), 2);
        Slots(b.Obj(b.Get<_higai_materials>(), "_rd"), b.Get<_higai_materials>()._number + 1);
    }

    /// <summary>A script's object as a trigger box under a parent, at a local position.</summary>
    static T Probe<T>(T script, GameObject parent, Vector3 at, float size) where T : Component
    {
        script.transform.SetParent(parent.transform, false);
        script.transform.localPosition = at;
        var c = script.gameObject.AddComponent<BoxCollider>();
        c.isTrigger = true;
        c.size = Vector3.one * size;
        return script;
    }

    /// <summary>A goal's trigger box standing on the ground, on a layer off the ground layers (9).</summary>
    static void DropOff(Component goal)
    {
        goal.gameObject.layer = 9;
        var t = goal.gameObject.AddComponent<BoxCollider>();
        t.isTrigger = true;
        t.center = new Vector3(0, 1, 0);
        t.size = new Vector3(6, 2, 6);
    }

    /// <summary>A prefab (an asset, out of the scene) holding a script whose fields the builder fills.</summary>
    static T Prefab<T>(SceneBuilder b) where T : MonoBehaviour
    {
        var p = b.New<T>(null, "_prefab" + typeof(T).Name);
        Player.MakePrefab(p.gameObject);
        return p;
    }

    static void Slots(GameObject g, int n)
    {
        var r = g.GetComponent<Renderer>();
        var m = new Material[n];
        for (int i = 0; i < n; i++) m[i] = new Material { name = r.name + i };
        r.materials = m;
    }
}
