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
        /// <summary>The weapons of the vehicle flown.</summary>
        static void Weapons()
        {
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
                Child(path, "p1").transform.position = position + new Vector3(40f, 0f, 0f);
                var root = Make(name, typeof(Animator), typeof(iMove));
                root.transform.position = position;
                var mover = root.GetComponent<iMove>();
                mover.pathContainer = path;
                mover.speed = 2f;
                mover.moveOnStart = true;
                var body = Child(root, "body", typeof(Collider), typeof(iTween));
                body.tag = "Enemy";
                body.transform.localPosition = new Vector3(0f, 1f, 0f);
                body.transform.localScale = new Vector3(1f, 2f, 1f);
                body.AddComponent<Destruct_soldier>().walk = true;
                var sense = Child(body, "sense", typeof(Collider));
                sense.transform.localPosition = new Vector3(0f, 0.5f, 0f);
                sense.transform.localScale = new Vector3(8f, 0.5f, 8f);
                sense.GetComponent<Collider>().isTrigger = true;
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
                destruction.GetField("explosion_Prefab").SetValue(script, CombatPrefab("explosion"));
                (destruction.GetField("vrak_Prefab") ?? destruction.GetField("vrak")).SetValue(script, CombatPrefab("vrak"));
            }
            return target;
        }

        /// <summary>An enemy that fires at the player: kind "gun" (a machine gun with its radius trigger, firing bullets with bullet_shot) or "launcher" (a rocket launcher with its radius trigger, firing homing rockets).</summary>
        static GameObject Shooter(string kind, string name, Vector3 position)
        {
            GameObject shooter;
            if (kind == "gun")
            {
                shooter = Make(name, typeof(AudioSource), typeof(machine_gun));
                Child(shooter, "GUNspawnPoint").transform.localPosition = new Vector3(0f, 0f, 1f);
                var bullet = CombatPrefab("enemy_machine_gun_bullet", typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(bullet_shot));
                bullet.transform.localScale = Vector3.one * 0.2f;
                bullet.GetComponent<Collider>().isTrigger = true;
                bullet.GetComponent<Rigidbody>().useGravity = false;
                var gun = shooter.GetComponent<machine_gun>();
                gun.rocketPrefab = bullet.transform;
                gun.machine_gun_effect = CombatPrefab("machine_gun_effect").transform;
                ShooterRadius(shooter, typeof(machine_gun_radius), 300f);
            }
            else
            {
                // The launcher turns to the nearest object tagged Player.
                heli.tag = "Player";
                shooter = Make(name, typeof(raketomet_rotation));
                Child(shooter, "spawnPoint").transform.localPosition = new Vector3(0f, 2f, 0f);
                var rocket = CombatPrefab("rocket", typeof(Collider), typeof(rocket_destroy));
                rocket.transform.localScale = Vector3.one * 0.3f;
                rocket.GetComponent<Collider>().isTrigger = true;
                var homing = rocket.GetComponent<rocket_destroy>();
                homing.Speed = 40f;
                homing.Turn = 3f;
                homing.incomingPrefab = CombatPrefab("incoming_sound", typeof(AudioSource));
                shooter.GetComponent<raketomet_rotation>().rocketPrefab = rocket.transform;
                ShooterRadius(shooter, typeof(rocket_radius), 600f);
                if (!built.Any(go => go != null && go.name == "incoming"))
                {
                    var warning = Make("incoming", typeof(GUITexture), typeof(incoming_missile));
                    warning.transform.position = new Vector3(0.5f, 0.6f, 0f);
                    warning.GetComponent<GUITexture>().pixelInset = new Rect(-100f, 0f, 200f, 50f);
                    warning.GetComponent<GUITexture>().texture = warning.GetComponent<incoming_missile>().incoming_GUI = new Texture2D(200, 50) { name = "incoming_missile" };
                }
            }
            shooter.transform.position = position;
            return shooter;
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
    }
}
