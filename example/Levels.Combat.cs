// The player's weapons in a flight level, per vehicle (PlayerPrefs "vehicle"), and the enemies.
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
        /// <summary>The vehicles that carry the chin gun, rockets and missiles, and whose cockpits read them.</summary>
        static readonly string[] AttackHelicopters = { "apache", "cobra", "kiowa", "tiger", "mi24", "ka50" };

        /// <summary>The weapons of the vehicle flown (PlayerPrefs "vehicle"): the attack helicopters carry the chin gun, rockets, missiles with the target lock and the artillery; the oh6 its guns; the uh60 and pavehawk a door gun; the others a sniper at the door. All carry flares.</summary>
        static void Weapons()
        {
            string vehicle = PlayerPrefs.GetString("vehicle");
            bool attack = AttackHelicopters.Contains(vehicle);
            var flares = Make("GUI_flares", typeof(Image), typeof(Flare_script)).GetComponent<Flare_script>();
            flares.GetComponent<Image>().sprite = new Sprite { name = "flares" };
            flares.flare_prefab_left = CombatPrefab("flare_left", typeof(ParticleEmitter), typeof(Flares_left));
            flares.flare_prefab_left.GetComponent<Flares_left>().Speed = 3.5f;
            flares.flare_prefab_right = CombatPrefab("flare_right", typeof(ParticleEmitter), typeof(Flares_right));
            flares.flare_prefab_right.GetComponent<Flares_right>().Speed = 3f;
            // A flare is a heat source the launchers' rockets turn to, as they turn to the helicopter.
            flares.flare_prefab_left.tag = flares.flare_prefab_right.tag = "Player";

            var bullet = CombatPrefab("machine_gun_bullet", typeof(Rigidbody), typeof(Collider), typeof(machine_gun_bullet_collision));
            bullet.transform.localScale = Vector3.one * 0.2f;
            bullet.GetComponent<Rigidbody>().mass = 0.1f;
            // A round flies 4 m or more a frame: the prefab's body detects its contacts continuously.
            bullet.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.Continuous;
            bullet.layer = RoundLayer;
            bullet.GetComponent<machine_gun_bullet_collision>().explosionImpact = CombatPrefab("bullet_impact");
            // The ground is terrain ("teren"): a bullet that hits it leaves a mark there, which fades.
            built.First(go => go.name == "Terrain").tag = "teren";
            var decal = CombatPrefab("decal", typeof(Renderer), typeof(Decal));
            decal.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "bullet_hole" } };
            bullet.GetComponent<machine_gun_bullet_collision>().decal_prefab = decal;
            CombatEffect("explosion");
            var muzzle = CombatPrefab("machine_gun_effect").transform;
            if (attack || vehicle == "oh6")
            {
                var button = Make("GUI_gun", typeof(GUI_gun)).GetComponent<GUI_gun>();
                button.gun_BTN = Child(button.gameObject, "gun_BTN", typeof(Image));
                button.gun_BTN.GetComponent<Image>().sprite = new Sprite { name = "gun" };
                // The oh6's guns are fixed forward: its gun button goes in FLIR.
                if (vehicle == "oh6") Make("Gun_disable", typeof(Gun_disable)).GetComponent<Gun_disable>().Gun_icon = button.gun_BTN;
            }
            if (attack)
            {
                CombatPoint("spawnPointOutFlir", 0f, 0.5f, 4f);
                var flirPoint = CombatPoint("spawnPoint", 0f, -0.5f, 4f);
                if (vehicle == "apache")
                {
                    // The apache's FLIR gun point keeps beside the helicopter, aimed as the FLIR camera, which it finds as it starts:
                    // it is on the FLIR camera's rig, so it starts (and works) when FLIR is on. It marks the helicopter's place on the helicopter itself.
                    flirPoint.transform.SetParent(heli.transform.Find("Flir_camera"), false);
                    var point = flirPoint.AddComponent<Apache_spawnPoint_rotation_gun>();
                    point.helicopter = point.origPosition = heli;
                }
                CombatPoint("spawnPoint_Cockpit", 0f, -0.5f, 4f);
                var gun = CombatMount("apache_gun", typeof(AudioSource), typeof(apache_gun)).GetComponent<apache_gun>();
                gun.bulletPrefab = bullet.transform;
                gun.machine_gun_effect = muzzle;
                gun.weapon_Fire_Delay = 0.1f;
                Make("Text_gun", typeof(Text_gun)).GetComponent<Text_gun>().gunText = Readout("GUN");
                CombatRockets();
                Make("Text_rockets", typeof(Text_rockets)).GetComponent<Text_rockets>().rocketText = Readout("ROCKETS");
                CombatMissiles(vehicle);
            }
            else if (vehicle == "oh6")
            {
                var gun = CombatMount("oh6_gun", typeof(oh6_gun)).GetComponent<oh6_gun>();
                gun.bulletPrefab = bullet.transform;
                gun.machine_gun_effect = muzzle;
                gun.gunSound = Sound(gun.gameObject, "gun", 0.1f);
                gun.rocket_spawnPointL = CombatPoint("gun_spawnPointL", -1.5f, 0f, 3.5f);
                gun.rocket_spawnPointR = CombatPoint("gun_spawnPointR", 1.5f, 0f, 3.5f);
                Make("Text_gun_oh6", typeof(Text_gun_oh6)).GetComponent<Text_gun_oh6>().gunText = Readout("GUN");
            }
            else if (vehicle == "uh60" || vehicle == "pavehawk")
            {
                Make("GUI_gun_UH60", typeof(Image), typeof(GUI_gun_UH60)).GetComponent<GUI_gun_UH60>().tex = new Sprite { name = "gun" };
                CombatPoint("spawnPointOutFlir", 0f, 0.5f, 4f);
                CombatPoint(vehicle == "uh60" ? "spawnPoint" : "spawnPoint_L", 0f, -0.5f, 4f);
                var gun = CombatMount(vehicle + "_gun", typeof(AudioSource));
                if (vehicle == "uh60") { var g = gun.AddComponent<uh60_gun>(); g.bulletPrefab = bullet.transform; g.machine_gun_effect = muzzle; }
                else { var g = gun.AddComponent<hh60_gun>(); g.bulletPrefab = bullet.transform; g.machine_gun_effect = muzzle; }
                // The gunner's minigun, which the gun shows in FLIR: its barrels spin while it fires.
                Child(Child(gun, "minigun", typeof(Renderer)), "barrels", typeof(Renderer), typeof(Gun_rotation));
                if (vehicle == "uh60")
                {
                    // The door gun as seen from outside, in the third view only.
                    var outside = CombatMount("Gun_orbitView", typeof(Gun_orbitView_enable));
                    outside.GetComponent<Gun_orbitView_enable>().gunOrbitView_model = Child(outside, "minigun_orbitView", typeof(Renderer));
                }
                Make("Text_gun_uh60", typeof(Text_gun_uh60)).GetComponent<Text_gun_uh60>().gunText = Readout("GUN");
            }
            else
            {
                Make("GUI_gun_sniper", typeof(Image), typeof(GUI_gun_sniper)).GetComponent<Image>().sprite = new Sprite { name = "sniper" };
                var rifle = CombatPoint("Sniper_gun", 0f, 0f, 3.5f).AddComponent<Sniper_gun>();
                rifle.sniper_gun_icon = Make("sniper_icon", typeof(Image));
                rifle.sniper_gun_icon.GetComponent<Image>().sprite = new Sprite { name = "sniper_ready" };
                if (vehicle == "uh1")
                {
                    // The uh1 carries rocket pods too, with its own readout.
                    CombatRockets();
                    var readout = CombatMount("Text_rockets_uh1", typeof(TextMesh), typeof(Renderer), typeof(Text_rockets_uh1));
                    readout.transform.localPosition = new Vector3(0f, 1f, 2f);
                    readout.GetComponent<Text_rockets_uh1>().Text = readout.GetComponent<TextMesh>();
                    readout.GetComponent<Renderer>().material = new Material();
                }
                if (vehicle == "chinook")
                {
                    // The door guns: both seen from outside in the third view; in FLIR, the door gunner's view, the gun he holds shows and the fixed one goes.
                    var guns = CombatMount("door_guns", typeof(Gun_orbitView_enable_BOTH), typeof(gun_Flir), typeof(gun_Pevny));
                    var both = guns.GetComponent<Gun_orbitView_enable_BOTH>();
                    both.gunOrbitView_model_L = Child(guns, "door_gun_L", typeof(Renderer));
                    both.gunOrbitView_model_R = Child(guns, "door_gun_R", typeof(Renderer));
                    guns.GetComponent<gun_Flir>().gun = Child(guns, "door_gun_flir", typeof(Renderer));
                    guns.GetComponent<gun_Pevny>().gun = Child(guns, "door_gun_fixed", typeof(Renderer));
                }
            }
        }

        /// <summary>A part of the helicopter with scripts: it wakes with the level's other objects after the ones the flight level made (the cameras its scripts look up).</summary>
        static GameObject CombatMount(string name, params Type[] components)
        {
            var part = Make(name, components);
            part.transform.SetParent(heli.transform, false);
            return part;
        }

        /// <summary>A point on the helicopter (heli's local coordinates) that a weapon fires from.</summary>
        static GameObject CombatPoint(string name, float x, float y, float z)
        {
            var point = CombatMount(name);
            point.transform.localPosition = new Vector3(x, y, z);
            return point;
        }

        /// <summary>The rocket pods with their button.</summary>
        static void CombatRockets()
        {
            var button = Make("GUI_rockets", typeof(Image), typeof(GUI_rockets)).GetComponent<GUI_rockets>();
            button.rockets_tex = new Sprite { name = "rockets" };
            button.rockets_none = new Sprite { name = "rockets_none" };
            var hydra = CombatPrefab("hydra", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(hydra_collision));
            hydra.transform.localScale = Vector3.one * 0.3f;
            hydra.GetComponent<hydra_collision>().explosionImpact = CombatEffect("hydra_explosion");
            var pods = CombatMount("apache_rockets", typeof(apache_rockets)).GetComponent<apache_rockets>();
            pods.bulletPrefab = hydra.transform;
            pods.rocket_spawnPointL = CombatPoint("rocket_spawnPointL", -1f, 0f, 2f);
            pods.rocket_spawnPointR = CombatPoint("rocket_spawnPointR", 1f, 0f, 2f);
        }

        /// <summary>The target lock, the missiles with their pylons, the artillery, and their buttons and readouts.</summary>
        static void CombatMissiles(string vehicle)
        {
            // The FLIR turret and the cockpit sight are on the helicopter: the lock looks through them.
            Camera flir = heli.transform.Find("Flir_camera").GetComponent<Camera>();
            Camera cockpit = heli.transform.Find("Cockpit_camera").GetComponent<Camera>();
            var lockBox = Make("target_helfires", typeof(GUITexture), typeof(target_helfires)).GetComponent<target_helfires>();
            lockBox.FlirCamera = flir;
            lockBox.FlirCockpitCamera = lockBox.CockpitCamera = cockpit;
            lockBox.aTexture = new Texture2D(30, 30) { name = "lock_box_green" };
            lockBox.bTexture = new Texture2D(30, 30) { name = "lock_box_cockpit" };
            lockBox.cTexture = new Texture2D(50, 50) { name = "lock_box_flir" };
            // Mission 24 marks its targets with the laser instead of locking them.
            lockBox.Laser_only = Application.loadedLevelName.EndsWith("mission24");
            var lockButton = Make("GUI_target_switch", typeof(GUI_target_switch)).GetComponent<GUI_target_switch>();
            lockButton.target_lock = Child(lockButton.gameObject, "target_lock", typeof(Image));
            lockButton.target_lock.GetComponent<Image>().sprite = new Sprite { name = "lock" };
            lockButton.target_unlock = Child(lockButton.gameObject, "target_unlock", typeof(Image));
            lockButton.target_unlock.GetComponent<Image>().sprite = new Sprite { name = "unlock" };
            Make("cross_active", typeof(Image), typeof(cross_active)).GetComponent<cross_active>().cross_active_tex = new Sprite { name = "cross_active" };
            // The FLIR sight's centre cross while nothing is locked, its lock cross while a target is.
            foreach (var cross in new[] { typeof(GUI_cross_center), typeof(GUI_cross_TA) })
            {
                var sight = Make(cross.Name, typeof(GUITexture), cross);
                sight.transform.position = new Vector3(0.5f, 0.5f, 0f);
                sight.GetComponent<GUITexture>().pixelInset = new Rect(-32f, -32f, 64f, 64f);
                var texture = new Texture2D(64, 64) { name = cross == typeof(GUI_cross_TA) ? "cross_locked" : "cross_center" };
                cross.GetField("cross").SetValue(sight.GetComponent(cross), sight.GetComponent<GUITexture>().texture = texture);
            }

            // The missile and the shell are long: they fly some metres a frame.
            var missile = CombatPrefab("missile", typeof(Rigidbody), typeof(Collider), typeof(Homing));
            missile.transform.localScale = new Vector3(0.3f, 0.3f, 2f);
            missile.GetComponent<Rigidbody>().useGravity = false;
            missile.GetComponent<Collider>().isTrigger = true;
            var homing = missile.GetComponent<Homing>();
            homing.Speed = 200f;
            homing.Turn = 2f;
            homing.explosionPrefab = CombatEffect("missile_explosion");
            var launcher = Make("GUI_Helfire", typeof(AudioSource), typeof(Create_missile)).GetComponent<Create_missile>();
            launcher.projectile = missile;
            launcher.hellfire = Child(launcher.gameObject, "hellfire", typeof(Image));
            launcher.hellfire.GetComponent<Image>().sprite = new Sprite { name = "hellfire" };
            launcher.hellfire_none = Child(launcher.gameObject, "hellfire_none", typeof(Image));
            launcher.hellfire_none.GetComponent<Image>().sprite = new Sprite { name = "hellfire_none" };
            Make("Text_hellfire", typeof(Text_hellfire)).GetComponent<Text_hellfire>().hellText = Readout("MISSILES");
            // The pylons' missiles go one by one: eight on the apache's and cobra's racks, two on the kiowa's; the apache's
            // second rack of eight goes with the first, a missile of each at a launch.
            Type[] pylons = vehicle == "kiowa" ? new[] { typeof(Hellfire_destroy_kiowa), typeof(Hellfire_destroy_kiowa_1) }
                : vehicle == "apache" || vehicle == "cobra" ? new[] { typeof(Hellfire_destroy), typeof(Hellfire_destroy_1), typeof(Hellfire_destroy_2), typeof(Hellfire_destroy_3),
                    typeof(Hellfire_destroy_4), typeof(Hellfire_destroy_5), typeof(Hellfire_destroy_6), typeof(Hellfire_destroy_7) } : new Type[0];
            if (vehicle == "apache")
                pylons = pylons.Concat(new[] { typeof(Hellfire_destroy_8), typeof(Hellfire_destroy_9), typeof(Hellfire_destroy_10), typeof(Hellfire_destroy_11),
                    typeof(Hellfire_destroy_12), typeof(Hellfire_destroy_13), typeof(Hellfire_destroy_14), typeof(Hellfire_destroy_15) }).ToArray();
            for (int i = 0; i < pylons.Length; i++)
                CombatMount("hellfire_" + (i + 1), typeof(Renderer), pylons[i]).transform.localPosition = new Vector3(i % 2 == 0 ? -2f - i / 8 : 2f + i / 8, -0.5f, 1f);

            var round = CombatPrefab("missile_artillery", typeof(Rigidbody), typeof(Collider), typeof(Homing_artillery));
            round.transform.localScale = new Vector3(0.5f, 15f, 0.5f);
            round.GetComponent<Rigidbody>().useGravity = false;
            round.GetComponent<Collider>().isTrigger = true;
            var shell = round.GetComponent<Homing_artillery>();
            shell.Speed = 300f;
            shell.Turn = 2f;
            shell.explosionPrefab = CombatEffect("artillery_explosion");
            var artillery = Make("GUI_Helfire_Artillery", typeof(AudioSource), typeof(Image), typeof(Create_missile_artillery)).GetComponent<Create_missile_artillery>();
            artillery.projectile = round;
            artillery.helfireBtn = new Sprite { name = "artillery" };
            artillery.helfireBtn_none = new Sprite { name = "artillery_none" };
            Make("Text_laser", typeof(Text_laser)).GetComponent<Text_laser>().hellText = Readout("LASER");
        }

        /// <summary>An effect prefab (an explosion, an impact): its particles, which its Destructor removes after its timeOut.</summary>
        static GameObject CombatEffect(string name)
        {
            var effect = CombatPrefab(name, typeof(ParticleEmitter), typeof(Destructor));
            if (effect.GetComponent<Destructor>() == null) { effect.AddComponent<ParticleEmitter>(); effect.AddComponent<Destructor>(); }
            return effect;
        }

        /// <summary>A prefab of the level's prefab holder, made once and shared.</summary>
        static GameObject CombatPrefab(string name, params Type[] components)
        {
            var found = prefabs.transform.Find(name);
            return found != null ? found.gameObject : Child(prefabs, name, components);
        }

        /// <summary>A target the player destroys, tagged "Enemy", with a collider and the given destruction script (Destruct, Destruct_building, Destruction_terrorist, Destruct_soldier, Destruction_ai_chopper) and the fields and prefabs it reads.</summary>
        static GameObject Target(Type destruction, string name, Vector3 position)
        {
            if (destruction == typeof(Destruct_soldier))
            {
                // A soldier walking its path: the root walks (Animator, iMove), the body is hit, the sense around it makes him take cover.
                var path = Make(name + "_path");
                Child(path, "p0").transform.position = position;
                Child(path, "p1").transform.position = position + new Vector3(0f, 0f, 40f);
                var root = Make(name, typeof(Animator), typeof(iMove));
                root.transform.position = position;
                var mover = root.GetComponent<iMove>();
                mover.pathContainer = path;
                mover.speed = 2f;
                mover.moveOnStart = true;
                // The feet: what the fallen soldier lies on once his body's collider is gone.
                var feet = Child(root, "feet", typeof(Collider));
                feet.transform.localPosition = new Vector3(0f, 0.1f, 0f);
                feet.transform.localScale = new Vector3(0.6f, 0.2f, 0.6f);
                var body = Child(root, "body", typeof(Collider), typeof(iTween));
                body.tag = "Enemy";
                body.transform.localPosition = new Vector3(0f, 1f, 0f);
                body.transform.localScale = new Vector3(1f, 2f, 1f);
                body.AddComponent<Destruct_soldier>().walk = true;
                var sense = Child(body, "sense", typeof(Collider));
                sense.transform.localPosition = new Vector3(0f, 0.5f, 0f);
                sense.transform.localScale = new Vector3(8f, 0.5f, 8f);
                sense.GetComponent<Collider>().isTrigger = true;
                sense.layer = TriggerLayer;
                sense.AddComponent<terrorist_trigger>();
                return root;
            }
            bool soldier = destruction == typeof(Destruction_terrorist);
            var size = soldier ? new Vector3(1f, 2f, 1f) : destruction == typeof(Destruct_building) ? new Vector3(10f, 8f, 10f) : new Vector3(3f, 2f, 5f);
            var target = Make(name, soldier ? new[] { typeof(Animator), typeof(Collider) } : new[] { typeof(Collider) });
            target.tag = "Enemy";
            target.transform.position = position + new Vector3(0f, size.y / 2f, 0f);
            target.transform.localScale = size;
            var script = target.AddComponent(destruction);
            if (soldier) ((Destruction_terrorist)script).coll = target.GetComponent<Collider>();
            else
            {
                destruction.GetField("explosion_Prefab").SetValue(script, CombatEffect("explosion"));
                (destruction.GetField("vrak_Prefab") ?? destruction.GetField("vrak")).SetValue(script, CombatPrefab("vrak", typeof(Renderer), typeof(Prefab_destroy)));
            }
            return target;
        }

        /// <summary>An enemy that fires: kind "gun", "gun 2", "gun 3" (machine_gun, _2, _3 with their radius triggers, firing bullets with
        /// bullet_shot at the player), "ground gun" (machine_gun_ground_1, whose own trigger is its range, firing at the nearest friendly
        /// bullets that burst on what they hit), "launcher" (a rocket launcher with its radius trigger, firing homing rockets), "ai launcher"
        /// (raketomet_rotation_ai: the caller gives its target; it fires while the player is in a launcher's radius), "short launcher",
        /// "short launcher 2" (raketomet_rotation_short, _2 with their radius triggers; their rockets take the rotors' health).</summary>
        static GameObject Shooter(string kind, string name, Vector3 position)
        {
            GameObject shooter;
            if (kind.StartsWith("gun"))
            {
                int n = kind == "gun" ? 0 : int.Parse(kind.Substring(4)) - 1;
                Type script = new[] { typeof(machine_gun), typeof(machine_gun_2), typeof(machine_gun_3) }[n];
                shooter = Make(name, typeof(AudioSource), script);
                Sound(shooter, "machine_gun", 0.5f);
                // They fire from these points, found by name.
                Child(shooter, new[] { "GUNspawnPoint", "GUNspawnPoint_2", "spawnPoint_3" }[n]).transform.localPosition = new Vector3(0f, 0f, 1f);
                var bullet = CombatPrefab("enemy_machine_gun_bullet", typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(bullet_shot));
                bullet.transform.localScale = Vector3.one * 0.2f;
                bullet.GetComponent<Collider>().isTrigger = true;
                bullet.GetComponent<Rigidbody>().useGravity = false;
                var gun = shooter.GetComponent(script);
                script.GetField("rocketPrefab").SetValue(gun, bullet.transform);
                script.GetField("machine_gun_effect").SetValue(gun, CombatPrefab("machine_gun_effect").transform);
                // machine_gun finds the player by name as it wakes; the second and third are given him.
                script.GetField("player").SetValue(gun, heli);
                ShooterRadius(shooter, new[] { typeof(machine_gun_radius), typeof(machine_gun_radius_2), typeof(machine_gun_radius_3) }[n], 300f);
            }
            else if (kind == "ground gun")
            {
                shooter = Make(name, typeof(Collider), typeof(AudioSource), typeof(machine_gun_ground_1));
                Sound(shooter, "machine_gun", 0.5f);
                shooter.layer = TriggerLayer;
                shooter.GetComponent<Collider>().isTrigger = true;
                shooter.transform.localScale = Vector3.one * 60f;
                // Its bullets are solid: they burst on what they hit and wear down the vehicles (Destruct) they hit.
                var bullet = CombatPrefab("enemy_bullet", typeof(Collider), typeof(Rigidbody), typeof(enemy_machine_gun_bullet_collision));
                bullet.transform.localScale = Vector3.one * 0.2f;
                bullet.GetComponent<Rigidbody>().mass = 2f;
                bullet.GetComponent<enemy_machine_gun_bullet_collision>().explosionImpact = CombatEffect("enemy_bullet_impact");
                var gun = shooter.GetComponent<machine_gun_ground_1>();
                gun.rocketPrefab = bullet.transform;
                gun.machine_gun_effect = CombatPrefab("machine_gun_effect").transform;
            }
            else if (kind == "launcher" || kind == "ai launcher")
            {
                // The launcher turns to the nearest object tagged Player: the helicopter, or a flare nearer to it.
                shooter = Make(name, kind == "launcher" ? typeof(raketomet_rotation) : typeof(raketomet_rotation_ai));
                Child(shooter, "spawnPoint").transform.localPosition = new Vector3(0f, 2f, 0f);
                var rocket = CombatPrefab("rocket", typeof(Collider), typeof(Renderer), typeof(rocket_destroy));
                rocket.transform.localScale = Vector3.one * 0.3f;
                rocket.GetComponent<Collider>().isTrigger = true;
                var homing = rocket.GetComponent<rocket_destroy>();
                homing.Speed = 40f;
                homing.Turn = 3f;
                homing.incomingPrefab = CombatIncoming();
                if (kind == "launcher") shooter.GetComponent<raketomet_rotation>().rocketPrefab = rocket.transform;
                else shooter.GetComponent<raketomet_rotation_ai>().rocketPrefab = rocket.transform;
                ShooterRadius(shooter, typeof(rocket_radius), 600f);
            }
            else
            {
                // "short launcher", "short launcher 2": its rocket flies at the helicopter and, on the body or a rotor, takes all the rotors' health.
                bool second = kind.EndsWith("2");
                Type script = second ? typeof(raketomet_rotation_short_2) : typeof(raketomet_rotation_short);
                shooter = Make(name, script);
                Child(shooter, second ? "spawnPoint_short_2" : "spawnPoint_short").transform.localPosition = new Vector3(0f, 2f, 0f);
                var rocket = CombatPrefab("rocket better aim short", typeof(Collider), typeof(rocket_destroy_short));
                rocket.transform.localScale = Vector3.one * 0.3f;
                rocket.GetComponent<Collider>().isTrigger = true;
                var homing = rocket.GetComponent<rocket_destroy_short>();
                homing.Speed = 50f;
                homing.Turn = 3f;
                homing.incomingPrefab = CombatIncoming();
                homing.explosion = CombatEffect("rocket_explosion");
                var launcher = shooter.GetComponent(script);
                script.GetField("rocketPrefab").SetValue(launcher, rocket.transform);
                script.GetField("target").SetValue(launcher, heli.transform);
                ShooterRadius(shooter, second ? typeof(rocket_radius_short_2) : typeof(rocket_radius_short), 400f);
            }
            if (kind.Contains("launcher") && !built.Any(go => go != null && go.name == "incoming"))
            {
                var warning = Make("incoming", typeof(GUITexture), typeof(incoming_missile));
                warning.transform.position = new Vector3(0.5f, 0.6f, 0f);
                warning.GetComponent<GUITexture>().pixelInset = new Rect(-100f, 0f, 200f, 50f);
                warning.GetComponent<GUITexture>().texture = warning.GetComponent<incoming_missile>().incoming_GUI = new Texture2D(200, 50) { name = "incoming_missile" };
            }
            shooter.transform.position = position;
            return shooter;
        }

        /// <summary>The prefab that an enemy rocket makes as it is fired: the incoming-missile picture, shown for its timeOut.</summary>
        static GameObject CombatIncoming()
        {
            var incoming = CombatPrefab("incoming_sound", typeof(AudioSource), typeof(GUITexture), typeof(incoming_note));
            incoming.transform.position = new Vector3(0.5f, 0.4f, 0f);
            incoming.GetComponent<GUITexture>().pixelInset = new Rect(-64f, -64f, 128f, 128f);
            incoming.GetComponent<incoming_note>().incoming_tex = new Texture2D(128, 128) { name = "incoming_note" };
            return incoming;
        }

        /// <summary>A shooter's range: a trigger around it that the player's helicopter enters.</summary>
        static void ShooterRadius(GameObject shooter, Type radius, float size)
        {
            var zone = Child(shooter, shooter.name + "_radius", typeof(Collider), radius);
            zone.layer = TriggerLayer;
            zone.transform.localScale = Vector3.one * size;
            zone.GetComponent<Collider>().isTrigger = true;
            radius.GetField("player").SetValue(zone.GetComponent(radius), heli);
        }

        /// <summary>The enemies and targets of the missions that show them: mission 5 (uh1, the sniper's) a terrorist with his machine gun ahead
        /// of the pad; mission 16 (apache) a soldier, a truck, a building, a tank, an AI helicopter, machine guns, rocket launchers (one aimed
        /// at the wingman Apache_2), three convoy humvees and a civil car.</summary>
        static void Enemies(int mission)
        {
            if (mission == 5)
            {
                // His body is a rigid one until he dies; his machine gun goes with it.
                var terrorist = Target(typeof(Destruction_terrorist), "terrorist", new Vector3(0f, 0f, 60f));
                terrorist.AddComponent<Rigidbody>();
                var kulomet = Make("kulomet", typeof(Renderer), typeof(terrorist_kulomet_destroy));
                kulomet.transform.position = new Vector3(0.8f, 1f, 59.5f);
                kulomet.GetComponent<terrorist_kulomet_destroy>().ter = terrorist;
                return;
            }
            if (mission == 13)
            {
                // The wingman: launcher rockets that touch it are gone. The AI launcher, aimed at it, fires once the player is in its
                // radius (west of the pad, clear of the soldiers' senses). It shares the plain launcher's one "fired" flag, which only the plain
                // launcher clears: they are not in one level.
                var wingman = Make("Apache_2", typeof(Collider), typeof(Rigidbody), typeof(Renderer), typeof(Apache_2_collider));
                wingman.tag = "Player";
                wingman.transform.position = new Vector3(-450f, 30f, 150f);
                wingman.transform.localScale = new Vector3(3f, 3f, 12f);
                wingman.GetComponent<Collider>().isTrigger = true;
                wingman.GetComponent<Rigidbody>().isKinematic = true;
                Shooter("ai launcher", "enemy_launcher_ai", new Vector3(-400f, 0f, 0f)).GetComponent<raketomet_rotation_ai>().target = wingman.transform;
                return;
            }
            if (mission != 16) return;
            // This soldier flees along his escape path (east) when fire lands near him, rather than taking cover.
            var runner = Target(typeof(Destruct_soldier), "enemy_soldier", new Vector3(0f, 0f, 20f));
            runner.transform.Find("body/sense").GetComponent<terrorist_trigger>().zalehavaci = false;
            runner.GetComponent<iMove>().New_pathContainer = Make("enemy_soldier_escape");
            Child(runner.GetComponent<iMove>().New_pathContainer, "p0").transform.position = new Vector3(40f, 0f, 20f);
            Target(typeof(Destruct), "enemy_truck", new Vector3(0f, 0f, 40f));
            Target(typeof(Destruct_building), "enemy_building", new Vector3(0f, 0f, 55f));
            var chopper = Target(typeof(Destruction_ai_chopper), "enemy_chopper", new Vector3(60f, 40f, 500f));
            chopper.AddComponent<Rigidbody>().useGravity = false;
            var flight = chopper.AddComponent<AI_move>();
            flight.waypoint = Make("enemy_chopper_waypoint").transform;
            flight.waypoint.position = new Vector3(20f, 30f, 200f);
            flight.speed = 8f;
            // The tank has a rigid body (kinematic, so that hidden, a trigger, it stays where it stood): hit, it hides until respawnTime,
            // and every wreck goes then (Prefab_destroy); its own wreck is thrown down smoking, and the smoke goes once it rests.
            var tank = Target(typeof(Destruct), "enemy_tank", new Vector3(25f, 0f, 45f));
            tank.AddComponent<Rigidbody>().isKinematic = true;
            tank.AddComponent<Renderer>();
            var wreck = CombatPrefab("vrak_tank", typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(Prefab_destroy), typeof(tank_particle_stop));
            wreck.transform.localScale = new Vector3(3f, 1f, 5f);
            wreck.GetComponent<tank_particle_stop>().particle = Child(wreck, "tank_smoke", typeof(ParticleEmitter));
            tank.GetComponent<Destruct>().vrak_Prefab = wreck;
            // The shooters' ranges begin 300 m ahead, beyond the guards that mission 16's goal lines up.
            Shooter("gun", "enemy_gun", new Vector3(40f, 0f, 450f));
            Shooter("launcher", "enemy_launcher", new Vector3(-40f, 0f, 650f));
            Shooter("short launcher", "enemy_launcher_short", new Vector3(-60f, 0f, 600f));
            // Behind the pad, the second and third machine guns and the second short launcher.
            Shooter("gun 2", "enemy_gun_2", new Vector3(40f, 0f, -300f));
            Shooter("gun 3", "enemy_gun_3", new Vector3(-40f, 0f, -350f));
            Shooter("short launcher 2", "enemy_launcher_short_2", new Vector3(0f, 0f, -600f));
            // A ground gun by the friendly convoy's way fires at it.
            Shooter("ground gun", "enemy_ground_gun", new Vector3(-60f, 0f, 140f));

            // The convoy's humvees (movers 1, 3 and 4) drive off when the player passes the trigger; the civil car waits and then drives.
            var humvee = Target(typeof(Destruct), "enemy_humvee", new Vector3(0f, 0f, 80f));
            CombatMover(humvee, new Vector3(0f, 1f, 300f), typeof(Start_move_iMove));
            CombatMover(Target(typeof(Destruct), "enemy_humvee_3", new Vector3(10f, 0f, 80f)), new Vector3(10f, 1f, 300f), typeof(Start_move_iMove3));
            CombatMover(Target(typeof(Destruct), "enemy_humvee_4", new Vector3(-10f, 0f, 80f)), new Vector3(-10f, 1f, 300f), typeof(Start_move_iMove4));
            var start = Make("humvee_startMove_trigger", typeof(Collider), typeof(humvee_startMove_trigger));
            start.layer = TriggerLayer;
            start.GetComponent<Collider>().isTrigger = true;
            start.transform.position = new Vector3(0f, 60f, 200f);
            start.transform.localScale = Vector3.one * 60f;
            start.GetComponent<humvee_startMove_trigger>().body_Collider = bodyCollider;
            var car = Make("civil_car", typeof(Collider));
            car.transform.position = new Vector3(-30f, 1f, 100f);
            car.transform.localScale = new Vector3(2f, 2f, 4f);
            CombatMover(car, new Vector3(-30f, 1f, 400f), typeof(Civil_vehicle_wait)).moveOnStart = true;
            car.GetComponent<Civil_vehicle_wait>().waiting_time = 5f;
        }

        /// <summary>An iMove on a vehicle, with a path to the given point, and its starter script.</summary>
        static iMove CombatMover(GameObject vehicle, Vector3 to, Type starter)
        {
            var path = Make(vehicle.name + "_path");
            Child(path, "p0").transform.position = to;
            var mover = vehicle.AddComponent<iMove>();
            mover.pathContainer = path;
            mover.speed = 8f;
            vehicle.AddComponent(starter);
            return mover;
        }
    }
}
