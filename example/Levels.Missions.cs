// The missions' objects in a campaign level: waypoints and guidance, the mission's goal and failure, the complete and failed screens.
using System;
using System.Collections.Generic;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    static partial class Levels
    {
        /// <summary>Mission N's objects (level "missionN" or "LO_missionN").</summary>
        static void Mission(int mission)
        {
            var waypoints = new Transform[3];
            Type[] triggers = { typeof(waypoint1), typeof(waypoint2), typeof(waypoint3) };
            for (int i = 0; i < 3; i++)
            {
                var waypoint = Make("waypoint" + (i + 1), typeof(Collider), typeof(AudioSource), triggers[i]);
                waypoint.GetComponent<Collider>().isTrigger = true;
                waypoint.layer = TriggerLayer;
                waypoint.transform.position = new Vector3(0f, 30f, 300f * (i + 1));
                waypoint.transform.localScale = Vector3.one * 40f;
                waypoints[i] = waypoint.transform;
            }
            var guide = Make("target_waypoint", typeof(target_waypoint)).GetComponent<target_waypoint>();
            guide.target = waypoints[0]; guide.target2 = waypoints[1]; guide.target3 = waypoints[2]; guide.target4 = guide.target5 = pad.transform;
            guide.aTexture = guide.bTexture = guide.cTexture = new Texture2D(30, 30) { name = "waypoint_marker" };
            guide.CockpitCamera = heli.transform.Find("Cockpit_camera").GetComponent<Camera>();
            var complete = Button("Mission_complete", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_complete));
            complete.GetComponent<Mission_complete>().guiComplete = new Texture2D(400, 200) { name = "mission_complete" };
            var failed = Button("Mission_failed", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_failed));
            failed.GetComponent<Mission_failed>().GUI_missionFailed = new Texture2D(400, 200) { name = "mission_failed" };
            failed.GetComponent<Mission_failed>().target = Make("target", typeof(Renderer));
            var notice = Button("Return_to_base", new Vector3(0.5f, 0.75f, 0f), typeof(AudioSource), typeof(Return_to_base)).GetComponent<Return_to_base>();
            notice.tex = new Texture2D(400, 100) { name = "return_to_base" };
            notice.tex_2 = new Texture2D(400, 100) { name = "return_to_base_2" };
            // The enemies first: a goal over them reads them.
            Enemies(mission);
            // The mission's own goal and what it and the mission's failure read, for the missions built in full.
            if (mission == 0) complete.AddComponent<Complete_mission_0>();
            else if (mission == 1) MissionDrop(waypoints, guide, complete);
            else if (mission == 2) MissionVipCar(waypoints, guide, complete, failed);
            else if (mission == 3) MissionBridge(waypoints, guide, complete, failed);
            else if (mission == 4) MissionShip(waypoints, guide, complete, failed);
            else if (mission == 5) MissionRescue(waypoints, guide, complete, failed);
            else if (mission == 6) MissionCapture(waypoints, guide, complete);
            else if (mission == 7) MissionColumn(waypoints, guide, complete);
            else if (mission == 8) MissionTrucks(waypoints, guide, complete);
            else if (mission == 9) MissionHoist(waypoints, guide, complete);
            else if (mission == 10) MissionVipStrike(waypoints, guide, complete);
            else if (mission == 11) MissionCity(waypoints, guide, complete);
            else if (mission == 12) MissionCamp(waypoints, guide, complete);
            else if (mission == 13) MissionPatrols(waypoints, guide, complete);
            else if (mission == 14) MissionNightCamp(waypoints, guide, complete);
            else if (mission == 15 || mission == 21) MissionTroops(mission, waypoints, guide, complete);
            else if (mission == 16) MissionBattle(waypoints, guide, complete);
            else if (mission >= 17 && mission <= 20) MissionBoats(mission, waypoints, guide, complete);
            else if (mission == 22) MissionVehicles(waypoints, guide, complete);
            else if (mission == 23) MissionVehiclesAndSoldiers(waypoints, guide, complete);
            else if (mission == 24) MissionLaserMarks(waypoints, guide, complete);
            else if (mission == 25) MissionMovers(waypoints, guide, complete);
            else if (mission == 26) MissionConvoy(waypoints, guide, complete, failed);
            else if (mission == 27 || mission == 28) MissionMarines(mission, waypoints, guide, complete);
            MissionHighlights(guide, mission == 9 ? 2 : mission == 16 || mission == 22 ? 3 : new[] { 20, 23, 25, 26 }.Contains(mission) ? 5 : 4);
        }

        /// <summary>A trigger zone on the ground that the player flies into, on TriggerLayer, with the given scripts.</summary>
        static GameObject MissionZone(string name, Vector3 position, float size, params Type[] scripts)
        {
            var zone = Make(name, new[] { typeof(Collider) }.Concat(scripts).ToArray());
            zone.layer = TriggerLayer;
            zone.GetComponent<Collider>().isTrigger = true;
            zone.transform.position = position;
            zone.transform.localScale = Vector3.one * size;
            return zone;
        }

        /// <summary>The waypoint markers moved onto the mission's stages; after the last stage the marker shows the pad.</summary>
        static void MissionRoute(Transform[] waypoints, target_waypoint guide, params Vector3[] stages)
        {
            for (int i = 0; i < stages.Length; i++) waypoints[i].position = stages[i];
            if (stages.Length < 2) guide.target2 = pad.transform;
            if (stages.Length < 3) guide.target3 = pad.transform;
        }

        /// <summary>Numbered children the scripts show, hide or move (soldiers, marines, the hoist chain): models.</summary>
        static GameObject[] MissionFigures(GameObject parent, string name, int count)
        {
            return Enumerable.Range(1, count).Select(i => Child(parent, name + i, typeof(Renderer))).ToArray();
        }

        /// <summary>A marker model on each of the mission's waypoints (the guide's targets, as many as the mission has): white while it is the current waypoint, yellow otherwise.</summary>
        static void MissionHighlights(target_waypoint guide, int count)
        {
            Transform[] targets = { guide.target, guide.target2, guide.target3, guide.target4, guide.target5 };
            Type[] highlights = { typeof(Waypoint1Highlight), typeof(Waypoint2Highlight), typeof(Waypoint3Highlight), typeof(Waypoint4Highlight), typeof(Waypoint5Highlight) };
            for (int i = 0; i < count; i++)
                Child(targets[i].gameObject, "waypoint" + (i + 1) + "_highlight", typeof(Renderer), highlights[i]).GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "waypoint_highlight" } };
        }

        /// <summary>Mission 2: three escort cars to stop ahead of the VIP car, which then stops; land by it to take the VIP and bring him to the pad; it fails if the VIP car is hit.</summary>
        static void MissionVipCar(Transform[] waypoints, target_waypoint guide, GameObject complete, GameObject failed)
        {
            complete.AddComponent<Complete_mission_2>();
            var road = Make("vip_road");
            Child(road, "end").transform.position = new Vector3(0f, 1f, 260f);
            var escort = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                // A car with a Rigidbody is hidden, not removed, when it is hit; the body is kinematic, as a driven car's, so that
                // hidden (a trigger) it stays where it stood.
                escort[i] = Target(typeof(Destruct), "uaz" + (i + 1), new Vector3(0f, 0f, 150f + 8f * i));
                escort[i].AddComponent<Renderer>();
                escort[i].AddComponent<Rigidbody>().isKinematic = true;
            }
            var car = Target(typeof(Destruct), "vip_car", new Vector3(0f, 0f, 185f));
            car.AddComponent<Renderer>();
            car.AddComponent<Rigidbody>().isKinematic = true;
            var drive = car.AddComponent<iMove>();
            drive.pathContainer = road;
            drive.moveOnStart = true;
            drive.speed = 1f;
            failed.GetComponent<Mission_failed>().target = car;
            var land = MissionCaptureNotice();
            land.uaz1 = escort[0]; land.uaz2 = escort[1]; land.uaz3 = escort[2]; land.vip_car = car;
            var vip = MissionZone("trigger_landing_vip", new Vector3(0f, 0f, 240f), 40f, typeof(AudioSource), typeof(trigger_landing_vip));
            MissionRoute(waypoints, guide, escort[0].transform.position, vip.transform.position, vip.transform.position);
        }

        /// <summary>Mission 3: six vehicles, then four soldiers, in a line ahead of the pad to destroy, then back to the pad; it fails if the bridge beyond them, high over the road, is destroyed.</summary>
        static void MissionBridge(Transform[] waypoints, target_waypoint guide, GameObject complete, GameObject failed)
        {
            complete.AddComponent<Complete_mission_3>();
            // Soldiers walk on beyond the vehicles, 15 m apart: a dead soldier's sense must meet nothing but projectiles.
            var enemy = Enumerable.Range(0, 10).Select(i => Target(i < 6 ? typeof(Destruct) : typeof(Destruct_soldier), (i < 6 ? "truck" : "soldier") + (i + 1), new Vector3(0f, 0f, 30f + 15f * i + (i < 6 ? 0f : 5f)))).ToArray();
            Make("most_vip", typeof(most_vip)).GetComponent<most_vip>().enemy = enemy;
            // The bridge: 8 m to 20 m over the road and 40 m across, out of reach of fire from the ground.
            var bridge = Target(typeof(Destruct_building), "most", new Vector3(0f, 10f, 400f));
            bridge.transform.localScale = new Vector3(40f, 12f, 10f);
            failed.GetComponent<Mission_failed>().target = bridge;
            // The marker's zone hangs above them: a dead soldier's sense meeting it would remove him.
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 150f));
        }

        /// <summary>Mission 4: four soldiers ahead of the pad, on the lines of the oh6's side guns, to kill, then land on the ship east of the base; it fails if the building beyond them is destroyed.</summary>
        static void MissionShip(Transform[] waypoints, target_waypoint guide, GameObject complete, GameObject failed)
        {
            complete.AddComponent<Complete_mission_4>();
            // 50 m apart: a soldier walking his 40 m stays 10 m short of where the one ahead of him started, beyond the reach
            // of the senses (8 m boxes) that meet and remove both once one of them has fallen.
            var enemy = Enumerable.Range(0, 4).Select(i => Target(typeof(Destruct_soldier), "soldier" + (i + 1), new Vector3(i % 2 == 0 ? 1.5f : -1.5f, 0f, 30f + 50f * i))).ToArray();
            Make("lod_vip", typeof(lod_vip)).GetComponent<lod_vip>().enemy = enemy;
            failed.GetComponent<Mission_failed>().target = Target(typeof(Destruct_building), "building", new Vector3(0f, 0f, 400f));
            MissionRoute(waypoints, guide, new Vector3(200f, 30f, 0f));
        }

        /// <summary>Mission 5: fifteen enemies in a line ahead of the pad for the sniper (seven vehicles, then eight soldiers); once they are down the rescue notice shows; land in the landing zone beyond them, then on the pad; killing one of the friendlies behind the pad (two vehicles, then seven soldiers) fails it.</summary>
        static void MissionRescue(Transform[] waypoints, target_waypoint guide, GameObject complete, GameObject failed)
        {
            var goal = complete.AddComponent<Complete_mission_5>();
            goal.enemy = Enumerable.Range(0, 15).Select(i => i < 8 ? Target(typeof(Destruct_soldier), "soldier" + (i + 1), new Vector3(0f, 0f, 185f + 15f * i))
                : Target(typeof(Destruct), "truck" + (i + 1), new Vector3(0f, 0f, 75f + 15f * (i - 8)))).ToArray();
            goal.war_audio = built.First(go => go.name == "war_zone").GetComponent<AudioSource>();
            var rescue = Button("Land_rescue", new Vector3(0.5f, 0.75f, 0f), typeof(AudioSource), typeof(Land_rescue));
            rescue.GetComponent<GUITexture>().texture = new Texture2D(400, 100) { name = "land_rescue" };
            var zone = MissionZone("trigger_landing_vip", new Vector3(0f, 0f, 380f), 40f, typeof(AudioSource), typeof(trigger_landing_vip));
            var friendly = Enumerable.Range(0, 9).Select(i => i < 7 ? Target(typeof(Destruct_soldier), "friendly_soldier" + (i + 1), new Vector3(0f, 0f, -100f - 15f * i))
                : Target(typeof(Destruct), "friendly_truck" + (i - 6), new Vector3(0f, 0f, -30f - 15f * (i - 7)))).ToArray();
            foreach (var f in friendly) (f.transform.Find("body") ?? f.transform).tag = "Friendly";
            failed.AddComponent<Mission_failed_targets>().enemy = friendly;
            MissionRoute(waypoints, guide, zone.transform.position);
        }

        /// <summary>Mission 9: hover over the survivor until the hoist has him aboard (10 s), then land on the pad.</summary>
        static void MissionHoist(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_9>();
            var at = new Vector3(0f, 0f, 200f);
            var rescue = MissionZone("Rescue_trigger", at, 60f, typeof(AudioSource), typeof(Rescue_trigger)).GetComponent<Rescue_trigger>();
            Sound(rescue.gameObject, "hoist_beep", 1f);
            rescue.player_collider = bodyCollider;
            rescue.rescue_target = Make("rescue_target", typeof(Renderer));
            rescue.rescue_target.transform.position = at;
            Child(heli, "rope", typeof(Renderer), typeof(Rescue_rope_windDown));
            var hoist = Child(heli, "hoist").AddComponent<Rescue_target_moveDown>();
            hoist.chain = MissionFigures(heli, "chain", 5).Select(c => c.transform).ToArray();
            for (int i = 0; i < 5; i++) hoist.chain[i].localPosition = new Vector3(0f, -2f * i, 0f);
            hoist.vojak = Child(hoist.gameObject, "soldier_on_rope", typeof(Renderer));
            // The cable that winds up, and the survivor who rides up the chain from where he stood (shown while hovering).
            Child(heli, "rope_up", typeof(Renderer), typeof(Rescue_rope_windUp));
            var survivor = Make("rescue_survivor", typeof(Rescue_target_moveUp)).GetComponent<Rescue_target_moveUp>();
            survivor.transform.position = at;
            survivor.chain = Enumerable.Reverse(hoist.chain).ToArray();
            survivor.vojak = Child(survivor.gameObject, "survivor_on_rope", typeof(Renderer));
            MissionRoute(waypoints, guide, at);
        }

        /// <summary>Mission 11: six vehicles to destroy, then back to the pad; flying into the city fails it.</summary>
        static void MissionCity(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_11>().enemy = Enumerable.Range(0, 6).Select(i => Target(typeof(Destruct), "vehicle" + (i + 1), new Vector3(0f, 0f, 200f + 15f * i))).ToArray();
            // The helicopter's collider tells when it enters the city.
            bodyCollider.AddComponent<City_trigger>();
            var city = MissionZone("City_trigger", new Vector3(0f, 50f, -200f), 100f);
            city.transform.localScale = new Vector3(400f, 100f, 100f);
            MissionRoute(waypoints, guide, new Vector3(0f, 0f, 200f));
        }

        /// <summary>Mission 1: fly the seven soldiers aboard to the landing zone 300 m ahead, where they step out, then land on the pad.</summary>
        static void MissionDrop(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_1>();
            MissionRoute(waypoints, guide, MissionDropOff(1, new Vector3(0f, 0f, 300f)).transform.position);
        }

        /// <summary>Mission 6: two cars and five soldiers ahead of the pad (with all down the capture notice shows), and the troops of mission 15: pick up seven soldiers, set them down, then land on the pad.</summary>
        static void MissionCapture(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var zones = MissionTroopZones(6);
            var cars = MissionLine(typeof(Destruct), "uaz", 2, new Vector3(0f, 0f, 25f), new Vector3(0f, 0f, 7f));
            var terrorists = MissionLine(typeof(Destruct_soldier), "terrorist", 5, new Vector3(0f, 0f, 45f), new Vector3(0f, 0f, 10f));
            complete.AddComponent<Complete_mission_6>().enemy = terrorists.Concat(cars).ToArray();
            var land = MissionCaptureNotice();
            (land.uaz1, land.uaz2, land.terrorist) = (cars[0], cars[1], terrorists);
            MissionRoute(waypoints, guide, zones[0].transform.position, zones[1].transform.position, zones[1].transform.position);
        }

        /// <summary>Mission 7: a column of sixteen vehicles ahead of the pad to destroy, then back to the pad.</summary>
        static void MissionColumn(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_7>().enemy = MissionLine(typeof(Destruct), "vehicle", 16, new Vector3(0f, 0f, 20f), new Vector3(0f, 0f, 6f));
            MissionRoute(waypoints, guide, new Vector3(0f, 0f, 65f), new Vector3(0f, 0f, 65f));
        }

        /// <summary>Mission 8: three trucks ahead of the pad, each with the tween that drives it (stopped when one is hit), to destroy, then back to the pad.</summary>
        static void MissionTrucks(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var trucks = MissionLine(typeof(Destruct), "truck", 3, new Vector3(0f, 0f, 40f), new Vector3(0f, 0f, 15f));
            foreach (var truck in trucks) truck.AddComponent<iTween>();
            complete.AddComponent<Complete_mission_8>().enemy = trucks;
            MissionRoute(waypoints, guide, trucks[1].transform.position, trucks[1].transform.position, trucks[1].transform.position);
        }

        /// <summary>Mission 10: fly into the VIP's zone 100 m ahead to take him aboard, destroy the two vehicles beyond it, then land on the pad.</summary>
        static void MissionVipStrike(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var vip = MissionZone("trigger_landing_vip", new Vector3(0f, 0f, 100f), 30f, typeof(AudioSource), typeof(trigger_landing_vip));
            var enemy = MissionLine(typeof(Destruct), "vehicle", 2, new Vector3(0f, 0f, 180f), new Vector3(0f, 0f, 7f));
            complete.AddComponent<Complete_mission_10>().enemy = enemy;
            MissionRoute(waypoints, guide, vip.transform.position, enemy[0].transform.position, enemy[0].transform.position);
        }

        /// <summary>Mission 12: nine soldiers on the oh6's left gun line and two vehicles on its right one, ahead of the pad, to kill and destroy, then back to the pad.</summary>
        static void MissionCamp(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            // A dead soldier's sense removes any soldier that walks into it: the soldiers walk in step, 9 m apart, and fall nearest first.
            var soldiers = MissionLine(typeof(Destruct_soldier), "soldier", 9, new Vector3(-1.5f, 0f, 27.5f), new Vector3(0f, 0f, 9f));
            var vehicles = MissionLine(typeof(Destruct), "vehicle", 2, new Vector3(1.5f, 0f, 12f), new Vector3(0f, 0f, 7f));
            complete.AddComponent<Complete_mission_12>().enemy = soldiers.Concat(vehicles).ToArray();
            // The marker's zone hangs above them: a dead soldier's sense meeting it would remove him.
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 90f));
        }

        /// <summary>Mission 13 (night): six soldiers ahead of the pad, then eight further on, to kill, then back to the pad.</summary>
        static void MissionPatrols(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            // Soldiers 12 m apart walk in step: the rounds stop at the nearest, so they fall nearest first, none walking into a dead one's sense.
            var near = MissionLine(typeof(Destruct_soldier), "soldier", 6, new Vector3(0f, 0f, 32f), new Vector3(0f, 0f, 12f));
            var far = MissionLine(typeof(Destruct_soldier), "patrol", 8, new Vector3(0f, 0f, 200f), new Vector3(0f, 0f, 12f));
            complete.AddComponent<Complete_mission_13>().enemy = near.Concat(far).ToArray();
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 62f), new Vector3(0f, 40f, 62f), new Vector3(0f, 40f, 242f));
        }

        /// <summary>Mission 14 (night): two vehicles and twelve soldiers beyond them, ahead of the pad, to destroy and kill, then back to the pad.</summary>
        static void MissionNightCamp(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var vehicles = MissionLine(typeof(Destruct), "vehicle", 2, new Vector3(0f, 0f, 20f), new Vector3(0f, 0f, 7f));
            // As in mission 13, 12 m apart: they fall nearest first.
            var soldiers = MissionLine(typeof(Destruct_soldier), "soldier", 12, new Vector3(0f, 0f, 40f), new Vector3(0f, 0f, 12f));
            complete.AddComponent<Complete_mission_14>().enemy = soldiers.Concat(vehicles).ToArray();
            var over = new Vector3(0f, 40f, 100f);
            MissionRoute(waypoints, guide, over, over, over);
        }

        /// <summary>Mission 16: the enemies ahead of the pad (Enemies) with four more vehicles in their line, then sixteen guards standing beyond them, to kill and destroy, then back to the pad.</summary>
        static void MissionBattle(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            GameObject Existing(string name) => built.First(go => go.name == name);
            // The guards stand (no walk, their path mover off) in the line from 100 m on, 9 m apart: a fallen guard's sense (8 m) meets no
            // other guard, and no range trigger lies on the line before 300 m.
            var guards = MissionLine(typeof(Destruct_soldier), "guard", 16, new Vector3(0f, 0f, 100f), new Vector3(0f, 0f, 9f));
            foreach (var guard in guards)
            {
                guard.GetComponent<iMove>().enabled = false;
                var stand = guard.transform.Find("body").GetComponent<Destruct_soldier>();
                (stand.walk, stand.stojici_fire) = (false, true);
            }
            var vehicles = new[] { 66f, 72f, 86f, 92f }.Select((z, i) => Target(typeof(Destruct), "vehicle" + (i + 1), new Vector3(0f, 0f, z)));
            var destroyed = new[] { Existing("enemy_truck"), Existing("enemy_building"), Existing("enemy_humvee") }.Concat(vehicles);
            complete.AddComponent<Complete_mission_16>().enemy = new[] { Existing("enemy_soldier") }.Concat(guards).Concat(destroyed).ToArray();
            var over = new Vector3(0f, 40f, 60f);
            MissionRoute(waypoints, guide, over, over);
        }

        /// <summary>Targets in a line, count of them from first, step apart, named name1, name2...: soldiers (Destruct_soldier) or vehicles (Destruct).</summary>
        static GameObject[] MissionLine(Type destruction, string name, int count, Vector3 first, Vector3 step)
        {
            return Enumerable.Range(0, count).Select(i => Target(destruction, name + (i + 1), first + step * i)).ToArray();
        }

        /// <summary>The capture notice over the screen's upper middle, shown once its mission's targets are down (missions 2 and 6).</summary>
        static Land_capture MissionCaptureNotice()
        {
            var capture = Button("Land_capture", new Vector3(0.5f, 0.75f, 0f), typeof(AudioSource), typeof(Land_capture));
            capture.GetComponent<GUITexture>().texture = new Texture2D(400, 100) { name = "land_capture" };
            return capture.GetComponent<Land_capture>();
        }

        /// <summary>Missions 15 and 21: pick up the soldiers (seven; four in 21), set them down at the landing zone, then land on the pad; they sit aboard, seen from outside, in between.</summary>
        static void MissionTroops(int mission, Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var zones = MissionTroopZones(mission);
            heli.AddComponent<Chinook_marines>().Marines_sit = Child(heli, "marines_sit", typeof(Renderer));
            if (mission == 21) complete.AddComponent<Complete_mission_21>();
            else
            {
                complete.AddComponent<Complete_mission_15>().enemy = Enumerable.Range(0, 6).Select(i => Target(typeof(Destruction_terrorist), "terrorist" + (i + 1), new Vector3(10f * i - 25f, 0f, 340f))).ToArray();
                // A hummer carried in the hold, inside the body: its collider turns solid on its first contact.
                var hummer = Child(heli, "hummer", typeof(Collider), typeof(Renderer), typeof(Chinook_hummer_collision));
                hummer.transform.localPosition = new Vector3(0f, 0f, -1f);
                hummer.transform.localScale = new Vector3(1.6f, 1.4f, 3f);
            }
            MissionRoute(waypoints, guide, zones[0].transform.position, zones[1].transform.position);
        }

        /// <summary>The pick-up zone 150 m ahead, where the soldiers board, and the landing zone 300 m ahead, where they step out (missions 6, 15 and 21).</summary>
        static GameObject[] MissionTroopZones(int mission)
        {
            Type pick = mission == 21 ? typeof(trigger_landing_in_21) : typeof(trigger_landing_in);
            var pickUp = MissionZone(pick.Name, new Vector3(0f, 0f, 150f), 30f, typeof(AudioSource), pick);
            var boarding = MissionFigures(pickUp, "soldier", mission == 21 ? 4 : 7);
            for (int i = 0; i < boarding.Length; i++) pick.GetField("soldier" + (i + 1)).SetValue(pickUp.GetComponent(pick), boarding[i]);
            return new[] { pickUp, MissionDropOff(mission, new Vector3(0f, 0f, 300f)) };
        }

        /// <summary>A landing zone where the soldiers aboard, hidden till then, step out: seven (trigger_landing; missions 1, 6 and 15), four in mission 21 (trigger_landing_21).</summary>
        static GameObject MissionDropOff(int mission, Vector3 position)
        {
            Type drop = mission == 21 ? typeof(trigger_landing_21) : typeof(trigger_landing);
            var dropOff = MissionZone(drop.Name, position, 30f, typeof(AudioSource), drop);
            var landed = MissionFigures(dropOff, "soldier", mission == 21 ? 4 : 7);
            for (int i = 0; i < landed.Length; i++) drop.GetField("soldier" + (i + 1)).SetValue(dropOff.GetComponent(drop), landed[i]);
            return dropOff;
        }

        /// <summary>Missions 17 to 20: hook the boat, carry it to its zone and set it down on the water there, then land on the pad (19: a waypoint before the hook; 20: a second boat after the first); a boat that hits something hard is lost and fails it.</summary>
        static void MissionBoats(int mission, Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent(mission == 17 ? typeof(Complete_mission_17) : mission == 18 ? typeof(Complete_mission_18) : mission == 19 ? typeof(Complete_mission_19) : typeof(Complete_mission_20));
            var hook1 = MissionZone("Boat_trigger_1", new Vector3(0f, 0f, 150f), 40f, typeof(Boat_trigger_1)).GetComponent<Boat_trigger_1>();
            var drop1 = MissionZone("Boat_trigger_2", new Vector3(0f, 0f, 300f), 30f, typeof(Boat_trigger_2)).GetComponent<Boat_trigger_2>();
            var carried1 = MissionSling("boat_chopper", typeof(boat_collision));
            hook1.coll = bodyCollider;
            hook1.boat_chopper = drop1.boat_chopper = drop1.coll = carried1;
            hook1.boat1 = Child(hook1.gameObject, "boat", typeof(Renderer));
            drop1.boat2 = Child(drop1.gameObject, "boat", typeof(Renderer));
            // The water in the first zone: solid for the slung boat, passable for the helicopter.
            var water = Make("more_hladina", typeof(Collider), typeof(Renderer), typeof(more_hladina_boat)).GetComponent<more_hladina_boat>();
            water.transform.position = new Vector3(0f, 0.25f, 300f);
            water.transform.localScale = new Vector3(30f, 0.5f, 30f);
            (water.boat_chopper, water.player) = (carried1, heli);
            if (mission == 19) MissionRoute(waypoints, guide, new Vector3(0f, 0f, 75f), hook1.transform.position, drop1.transform.position);
            if (mission == 17 || mission == 18) MissionRoute(waypoints, guide, hook1.transform.position, drop1.transform.position, drop1.transform.position);
            if (mission < 20) return;
            var hook2 = MissionZone("Boat_trigger_3", new Vector3(0f, 0f, 450f), 40f, typeof(Boat_trigger_3)).GetComponent<Boat_trigger_3>();
            var drop2 = MissionZone("Boat_trigger_4", new Vector3(0f, 0f, 240f), 30f, typeof(Boat_trigger_4)).GetComponent<Boat_trigger_4>();
            var carried2 = MissionSling("boat_chopper_2", typeof(boat_collision1));
            hook2.coll = bodyCollider;
            hook2.boat_chopper = drop2.boat_chopper = drop2.coll = carried2;
            hook2.boat1 = Child(hook2.gameObject, "boat", typeof(Renderer));
            drop2.boat2 = Child(drop2.gameObject, "boat", typeof(Renderer));
            MissionRoute(waypoints, guide, hook1.transform.position, drop1.transform.position, hook2.transform.position);
            guide.target4 = drop2.transform;
        }

        /// <summary>A boat slung under the helicopter on its ropes: hidden until hooked, held by its joint to the helicopter's body, on the boats' layer 22 (which mission 20's goal lets meet the triggers only while hooked).</summary>
        static GameObject MissionSling(string name, Type collision)
        {
            var boat = Child(heli, name, typeof(Collider), typeof(Renderer), typeof(Rigidbody), typeof(HingeJoint));
            boat.layer = 22;
            boat.transform.localPosition = new Vector3(0f, -6f, 0f);
            boat.transform.localScale = new Vector3(3f, 2f, 6f);
            boat.GetComponent<HingeJoint>().connectedBody = heli.GetComponent<Rigidbody>();
            collision.GetField("ropes").SetValue(boat.AddComponent(collision), Child(boat, name + "_ropes", typeof(Renderer)));
            return boat;
        }

        /// <summary>Mission 26: guard the four friendly vehicles on their way to the final zone, then land on the pad; losing all four fails it.</summary>
        static void MissionConvoy(Transform[] waypoints, target_waypoint guide, GameObject complete, GameObject failed)
        {
            complete.AddComponent<Complete_mission_26>();
            var final = MissionZone("trigger_final", new Vector3(0f, 0f, 250f), 30f, typeof(Rigidbody), typeof(trigger_final));
            final.GetComponent<Rigidbody>().isKinematic = true;
            var road = Make("convoy_road");
            Child(road, "end").transform.position = final.transform.position;
            var friendly = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                friendly[i] = Target(typeof(Destruct), "hummer" + (i + 1), new Vector3(0f, 0f, 12f + 10f * i));
                friendly[i].tag = "Friendly";
                var drive = friendly[i].AddComponent<iMove>();
                drive.pathContainer = road;
                drive.moveOnStart = true;
                drive.speed = 3f;
            }
            failed.AddComponent<Mission_failed_targets>().enemy = friendly;
            MissionRoute(waypoints, guide, final.transform.position, final.transform.position);
        }

        /// <summary>Missions 27 and 28: hover 5 s over the drop zone while the marines rope down, land by them to take them aboard, then land on the pad.
        /// 28: fly low (under radar); climbing above 120 ft in the radar's reach fails it. 27 (at night): the marines come back to the landing zone 150 s
        /// after roping down, with smoke, as the AI MH-60 waiting there is blown up; the landing zone opens then.</summary>
        static void MissionMarines(int mission, Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var rope = MissionZone("Rope_trigger", new Vector3(0f, 0f, 150f), 40f, typeof(AudioSource), typeof(Rope_trigger)).GetComponent<Rope_trigger>();
            Sound(rope.gameObject, "rope_beep", 1f);
            rope.player_collider = bodyCollider;
            rope.ropes = Child(heli, "ropes", typeof(Renderer));
            var pickUp = MissionZone("trigger_landing_vip", new Vector3(0f, 0f, 300f), 30f, typeof(AudioSource), typeof(trigger_landing_vip));
            Type kind = mission == 28 ? typeof(marine_triger_out) : typeof(marine_triger_in);
            var marines = Make("marines", kind).GetComponent(kind);
            var seated = MissionFigures(heli, "marine", 6);
            // 28: the marines back aboard; 27: the marines waiting at the landing zone, who board.
            var control = mission == 27 ? Make("marine_control", typeof(marine_control)).GetComponent<marine_control>() : null;
            var back = mission == 28 ? MissionFigures(heli, "marine_back", 6) : MissionFigures(control.marines_rev = Make("marines_rev"), "marine_waiting", 6);
            for (int i = 0; i < 6; i++)
            {
                kind.GetField("soldier" + (i + 1)).SetValue(marines, seated[i]);
                kind.GetField("wait_soldier" + (i + 1)).SetValue(marines, back[i]);
            }
            if (mission == 28)
            {
                complete.AddComponent<Complete_mission_28>();
                var radar = MissionZone("radar_trigger", new Vector3(0f, 100f, 200f), 1f, typeof(radar_trigger));
                radar.transform.localScale = new Vector3(600f, 200f, 800f);
                // The line into the area, crossed on the way out and back: its notice says entering, then leaving once the marines are aboard.
                MissionZone("entering_trigger", new Vector3(0f, 0f, 75f), 1f, typeof(entering_trigger)).transform.localScale = new Vector3(400f, 80f, 20f);
                var note = Button("entering_note", new Vector3(0.5f, 0.6f, 0f), typeof(entering_note)).GetComponent<entering_note>();
                (note.tex, note.tex_out) = (new Texture2D(400, 100) { name = "entering" }, new Texture2D(400, 100) { name = "leaving" });
                // The roped marines reach the ground under the ropes ("trigger"); they then wait at the landing zone and board once it is reached.
                var ropeEnd = Child(rope.ropes, "trigger", typeof(Collider));
                ropeEnd.layer = TriggerLayer;
                ropeEnd.GetComponent<Collider>().isTrigger = true;
                ropeEnd.transform.localPosition = new Vector3(0f, -10f, 0f);
                ropeEnd.transform.localScale = new Vector3(1f, 20f, 1f);
                var ground = MissionZone("marine_triger", rope.transform.position, 1f, typeof(marine_triger)).GetComponent<marine_triger>();
                ground.transform.localScale = new Vector3(40f, 2f, 40f);
                ground.marines_waiting = Make("marines_waiting");
                ground.marines_waiting.transform.position = pickUp.transform.position;
                var waiting = MissionFigures(ground.marines_waiting, "waiting_marine", 6);
                ground.soldier1 = waiting[0]; ground.soldier2 = waiting[1]; ground.soldier3 = waiting[2]; ground.soldier4 = waiting[3]; ground.soldier5 = waiting[4]; ground.soldier6 = waiting[5];
                MissionRoute(waypoints, guide, rope.transform.position, pickUp.transform.position);
                return;
            }
            complete.AddComponent<Complete_mission_27>();
            control.marines_forward = Make("marines_forward", typeof(Renderer));
            control.marines_forward.transform.position = rope.transform.position;
            control.marines_rev.transform.position = pickUp.transform.position;
            control.smoke = Make("marines_smoke", typeof(ParticleEmitter));
            control.smoke.transform.position = pickUp.transform.position;
            control.landing_trigger_vip = pickUp;
            Vector3 aside = pickUp.transform.position + new Vector3(30f, 0f, 0f);
            control.mh60_ai = Make("mh60_ai", typeof(Renderer));
            control.mh60_ai_vrak = Make("mh60_ai_vrak", typeof(Renderer));
            control.explosion = CombatPrefab("mh60_explosion", typeof(ParticleEmitter));
            control.mh60_ai.transform.position = control.mh60_ai_vrak.transform.position = control.explosion.transform.position = aside;
            MissionRoute(waypoints, guide, rope.transform.position, pickUp.transform.position, pickUp.transform.position);
        }

        /// <summary>Mission 22: six vehicles ahead of the pad, in the gun's reach from it, to destroy, then land on the pad.</summary>
        static void MissionVehicles(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_22>().enemy = MissionLine(typeof(Destruct), "vehicle", 6, new Vector3(0f, 0f, 30f), new Vector3(0f, 0f, 15f));
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 60f), new Vector3(0f, 40f, 60f));
        }

        /// <summary>Mission 23: six vehicles ahead of the pad, in the gun's reach from it, to destroy, and seven soldiers walking on beyond them to kill, then land on the pad.</summary>
        static void MissionVehiclesAndSoldiers(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var goal = complete.AddComponent<Complete_mission_23>();
            goal.enemy = MissionLine(typeof(Destruct), "vehicle", 6, new Vector3(0f, 0f, 30f), new Vector3(0f, 0f, 15f));
            // Soldiers 10 m apart, walking away from the pad: a dead soldier's sense must meet nothing but projectiles.
            goal.terrorist = MissionLine(typeof(Destruct_soldier), "soldier", 7, new Vector3(0f, 0f, 130f), new Vector3(0f, 0f, 10f));
            // The markers' zones hang above the vehicles, out of the soldiers' way.
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 60f), new Vector3(0f, 40f, 60f), new Vector3(0f, 40f, 60f));
            guide.target4 = built.First(go => go.name == "soldier1_path").transform.GetChild(0);
        }

        /// <summary>Mission 24: three buildings ahead of the pad, 20 m high, to mark with the laser in the FLIR view from a hover (the marks show there), then land on the pad.</summary>
        static void MissionLaserMarks(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            complete.AddComponent<Complete_mission_24>();
            var marks = Make("target_laser_mark", typeof(target_laser_mark)).GetComponent<target_laser_mark>();
            (marks.FlirCamera, marks.cTexture, marks.Laser_only) = (heli.transform.Find("Flir_camera").GetComponent<Camera>(), new Texture2D(100, 100) { name = "laser_mark" }, true);
            var targets = Enumerable.Range(0, 3).Select(i => Make("target" + (i + 1), typeof(Collider), typeof(Renderer)).transform).ToArray();
            for (int i = 0; i < 3; i++)
            {
                targets[i].position = new Vector3(40f * i - 40f, 10f, 150f);
                targets[i].localScale = new Vector3(10f, 20f, 10f);
            }
            (marks.targetPos1, marks.targetPos2, marks.targetPos3) = (targets[0], targets[1], targets[2]);
            MissionRoute(waypoints, guide, targets[0].position, targets[1].position, targets[2].position);
        }

        /// <summary>Mission 25: three vehicles ahead of the pad, in the gun's reach from it, to destroy; then two far beyond them drive into that reach, to destroy too; then land on the pad.</summary>
        static void MissionMovers(Transform[] waypoints, target_waypoint guide, GameObject complete)
        {
            var enemy = MissionLine(typeof(Destruct), "vehicle", 3, new Vector3(0f, 0f, 30f), new Vector3(0f, 0f, 15f)).Concat(MissionLine(typeof(Destruct), "vehicle_far", 2, new Vector3(0f, 0f, 300f), new Vector3(0f, 0f, 15f))).ToArray();
            var mover = CombatMover(enemy[3], new Vector3(0f, 1f, 75f), typeof(Start_move_iMove));
            CombatMover(enemy[4], new Vector3(0f, 1f, 90f), typeof(Start_move_iMove2));
            complete.AddComponent<Complete_mission_25>().enemy = enemy;
            MissionRoute(waypoints, guide, new Vector3(0f, 40f, 45f), new Vector3(0f, 40f, 45f), new Vector3(0f, 40f, 45f));
            guide.target4 = mover.pathContainer.transform.GetChild(0);
        }
    }
}
