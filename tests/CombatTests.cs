/*
 * Builds small game scenes in code, advances them with Engine.Run and Engine.Step, and checks how
 * the combat scripts damage, destroy, hide, scare, shoot at and move the objects in them. Hit,
 * Count and ResetStatics are shared by every test: Hit flies one gravity-free projectile into a
 * target and removes it, Count tallies live objects by exact name, and ResetStatics puts back the
 * static fields the game scripts share. Builders such as Soldier, Helicopter, Radius, EnemyGun,
 * Launcher, ShortLauncher and Vehicle each assemble one kind of actor and wire its inspector
 * fields, usually while the root is inactive, before it is switched on. Each test calls
 * ResetStatics first, because those static fields outlive a single test.
 */
using SOLDANOR;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Inherits from Host, through which the unqualified Make, Prefab and Child calls used below
    /// resolve.
    /// </summary>
    public class CombatTests : Host
    {
        /// <summary>A plain projectile of the given name flying at the target until it strikes, then gone.</summary>
        static void Hit(GameObject target, string name, float speed = 50f, string tag = "Untagged", float aside = 0f)
        {
            // The tag is the caller's choice so that tag-based cases such as "Bullet" and "Player"
            // reach the target scripts; with the default "Untagged" the shot is also one that
            // Count would see until it is destroyed.
            var shot = new GameObject(name) { tag = tag };
            // Starts 3 units before the target's centre on z and aside units off on x; the tests
            // pass aside 2.5 to miss a soldier's body yet enter its wider sense trigger.
            shot.transform.position = target.transform.position + new Vector3(aside, 0f, -3f);
            shot.transform.localScale = Vector3.one * 0.2f;
            shot.AddComponent<Collider>();
            // The Rigidbody with gravity off and a pure +z velocity keeps the shot on a straight
            // line at the given speed, so the speed column of the theory rows is the speed at
            // impact.
            var rb = shot.AddComponent<Rigidbody>();
            rb.useGravity = false;
            rb.velocity = new Vector3(0f, 0f, speed);
            // Eight steps are what every caller allows for the flight, including the slow
            // player_Helicopter rows at speeds 5 and 10.
            Engine.Run(8);
            // Object.Destroy is deferred, so the extra step lets the removal take effect before
            // the caller's next Hit, Count or assertion.
            Object.Destroy(shot);
            Engine.Step();
        }

        /// <summary>
        /// The scripts named here keep state in static fields, which outlast one test; these are
        /// the starting values the tests count on, for example respawnTime 240, which
        /// VehicleOnABodyHidesAndComesBack then lowers to 2.
        /// </summary>
        static void ResetStatics()
        {
            helicopter_script.crashedHelicopter = false;
            helicopter_script.rotor_Velocity = 1f;
            target_waypoint.missionNr = 0;
            Sniper_gun.shoot = false;
            Sniper_gun.hit = default(RaycastHit);
            Destruction_terrorist.hitTime = 0f;
            Prefab_destroy.movable = false;
            Destruct.respawnTime = 240;
            GUI_rotor.simLevel = false;
        }

        /// <summary>
        /// FindGameObjectsWithTag limits the search to "Untagged" objects, so anything tagged
        /// "Player" or "Bullet" is never counted; the name must match exactly, including the
        /// "(Clone)" suffix that Instantiate adds. Returns 0 when nothing matches.
        /// </summary>
        static int Count(string name)
        {
            int n = 0;
            foreach (var go in GameObject.FindGameObjectsWithTag("Untagged")) if (go.name == name) n++;
            return n;
        }

        // J15
        [Fact]
        public void VehicleHitUntilDestroyedLeavesItsWreck()
        {
            // Four hydra hits are needed: three leave the truck standing and the fourth takes it,
            // matching the Destruct row of the health table below.
            ResetStatics();
            // The Destructor on the explosion prefab is what lets its clone vanish again by the
            // 50-step check, while the plain wreck stays.
            var explosion = Prefab("explosion", typeof(Destructor));
            var wreck = Prefab("vrak");
            var truck = Make("truck", typeof(Collider));
            truck.transform.localScale = new Vector3(2f, 2f, 4f);
            var destruct = truck.AddComponent<Destruct>();
            destruct.explosion_Prefab = explosion;
            destruct.vrak_Prefab = wreck;

            for (int i = 0; i < 3; i++) Hit(truck, "hydra(Clone)");
            Assert.NotNull(GameObject.Find("truck"));
            Hit(truck, "hydra(Clone)");

            // After the fourth hit the truck is gone and exactly one wreck and one explosion clone
            // stand in its place.
            Assert.Null(GameObject.Find("truck"));
            Assert.Equal(1, Count("vrak(Clone)"));
            Assert.Equal(1, Count("explosion(Clone)"));
            Engine.Run(50);
            Assert.Equal(0, Count("explosion(Clone)"));
            Assert.Equal(1, Count("vrak(Clone)"));
        }

        /// <summary>
        /// Returns the root, which carries the Animator and the iMove on a two-point path running
        /// 100 units along x; a "body" child with Collider, iTween and Destruct_soldier; and a
        /// "sense" trigger under the body holding terrorist_trigger.
        /// </summary>
        static (GameObject root, Animator anim, iMove mover, Destruct_soldier body, terrorist_trigger reflex) Soldier(bool walk)
        {
            var path = Make("path");
            Child(path, "p0").transform.localPosition = new Vector3(0f, 0f, 0f);
            Child(path, "p1").transform.localPosition = new Vector3(100f, 0f, 0f);
            var root = new GameObject("soldier");
            root.SetActive(false); // the inspector's fields are set before the level wakes
            var anim = root.AddComponent<Animator>();
            var mover = root.AddComponent<iMove>();
            mover.pathContainer = path;
            mover.speed = 2f;
            var body = new GameObject("body");
            body.transform.SetParent(root.transform, false);
            // The body is twice as tall as it is wide, so a vertical fall of the root is easy to
            // tell apart from walking.
            body.transform.localScale = new Vector3(1f, 2f, 1f);
            body.AddComponent<Collider>();
            body.AddComponent<iTween>();
            var soldier = body.AddComponent<Destruct_soldier>();
            soldier.walk = walk;
            var sense = new GameObject("sense");
            sense.transform.SetParent(body.transform, false);
            // The sense trigger is 8 by 4 by 8 in the body's space, much wider than the body,
            // which is what lets a shot passing 2.5 to the side reach it without striking the
            // body.
            sense.transform.localScale = new Vector3(8f, 4f, 8f);
            sense.AddComponent<Collider>().isTrigger = true;
            var reflex = sense.AddComponent<terrorist_trigger>();
            // Set just before activation so the mover starts walking as the root wakes.
            mover.moveOnStart = true;
            root.SetActive(true);
            return (root, anim, mover, soldier, reflex);
        }

        /// <summary>
        /// The ten steps before the shot put the soldier in motion, so the later x check shows the
        /// walk stopped rather than never having begun.
        /// </summary>
        [Fact]
        public void SoldierHitFalls()
        {
            ResetStatics();
            var s = Soldier(walk: true);
            Engine.Run(10);
            Hit(s.body.gameObject, "machine_gun_bullet(Clone)");

            Assert.True(s.anim.GetBool("die"));
            // Rigidbody and Dead_soldier are looked for on the root, not on the body that was hit.
            Assert.NotNull(s.root.GetComponent<Rigidbody>());
            Assert.NotNull(s.root.GetComponent<Dead_soldier>());
            Vector3 before = s.root.transform.position;
            Engine.Run(20);
            Vector3 after = s.root.transform.position;
            // Over the next 20 steps x must hold to three decimals while y drops by more than 0.5:
            // the soldier falls in place instead of walking on along his x path.
            Assert.Equal(before.x, after.x, 3);
            Assert.True(after.y < before.y - 0.5f);
        }

        /// <summary>The player's helicopter body, on a kinematic Rigidbody (the test moves it).</summary>
        static GameObject Player(Vector3 at)
        {
            // The kinematic Rigidbody lets the trigger colliders of the range zones and the start
            // triggers register the body even though the test only teleports it.
            var heli = Make("player_Helicopter", typeof(Collider));
            heli.tag = "Player";
            heli.transform.position = at;
            heli.AddComponent<Rigidbody>().isKinematic = true;
            return heli;
        }

        /// <summary>The player's helicopter with its main rotor above the body (a trigger, on layer 9).</summary>
        static (GameObject heli, GameObject smoke) Helicopter(Vector3 at)
        {
            // The warning sound object is created before the helicopter so it is in the scene when
            // the rotor wakes.
            Make("warning_sound_GO", typeof(AudioSource));
            var heli = Player(at);
            var smoke = Make("smoke");
            var rotorGo = new GameObject("main_Rotor");
            // The rotor stays inactive until its layer, name and smoke are set, then is switched
            // on.
            rotorGo.SetActive(false);
            // Layer 9 pairs with the IgnoreLayerCollision(9, 10) in Radius, so a range zone on
            // layer 10 never touches this trigger.
            rotorGo.layer = 9;
            rotorGo.transform.SetParent(heli.transform, false);
            // Sits 1.5 above the body and spreads 8 wide; ShortLauncherHoldsFire moves it to the
            // body's origin where the rocket aims.
            rotorGo.transform.localPosition = new Vector3(0f, 1.5f, 0f);
            rotorGo.transform.localScale = new Vector3(8f, 1.5f, 8f);
            rotorGo.AddComponent<Collider>().isTrigger = true;
            rotorGo.AddComponent<Renderer>();
            var rotor = rotorGo.AddComponent<Rotor_Destruction_Script>();
            // EnemyBulletDamagesEitherRotor overwrites this name, together with the object's name,
            // for each case.
            rotor.rotor_Name = "MainRotor";
            rotor.smoke = smoke;
            rotorGo.SetActive(true);
            return (heli, smoke);
        }

        /// <summary>A range trigger around a point, on layer 10, which the level keeps from touching the rotor's layer.</summary>
        static GameObject Radius<T>(Vector3 at, float size, GameObject player) where T : Component { return Radius(typeof(T), at, size, player); }

        /// <summary>
        /// The Type form serves callers that hold the component type as a value, as ShortLauncher
        /// does; the generic form forwards to it.
        /// </summary>
        static GameObject Radius(System.Type radius, Vector3 at, float size, GameObject player)
        {
            // Called on every use; repeating it changes nothing once layers 9 and 10 already
            // ignore each other.
            Physics.IgnoreLayerCollision(9, 10);
            var zone = Make("radius", typeof(Collider));
            zone.layer = 10;
            zone.transform.position = at;
            zone.transform.localScale = Vector3.one * size;
            zone.GetComponent<Collider>().isTrigger = true;
            zone.AddComponent(radius);
            // The component type must have a public field named "player"; GetField returns null
            // otherwise and SetValue on it throws.
            radius.GetField("player").SetValue(zone.GetComponent(radius), player);
            return zone;
        }

        static GameObject EnemyGun()
        {
            // Trigger collider and no gravity keep each fired bullet flying straight, and
            // bullet_shot on it is what deals damage on contact.
            var bullet = Prefab("enemy_machine_gun_bullet", typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(bullet_shot));
            bullet.transform.localScale = Vector3.one * 0.2f;
            bullet.GetComponent<Collider>().isTrigger = true;
            bullet.GetComponent<Rigidbody>().useGravity = false;
            var flash = Prefab("machine_gun_effect");
            var gun = Make("enemy_gun", typeof(AudioSource), typeof(machine_gun));
            // GUNspawnPoint is only created by name; nothing here keeps a reference to it.
            Make("GUNspawnPoint");
            var mg = gun.GetComponent<machine_gun>();
            // The gun takes its bullet and muzzle flash as Transforms, so the prefab objects'
            // transforms are passed.
            mg.rocketPrefab = bullet.transform;
            mg.machine_gun_effect = flash.transform;
            return gun;
        }

        // An enemy bullet costs either rotor 3 health: 2 from the rotor's own trigger, 1 from the bullet's.
        [Theory]
        [InlineData("main_Rotor", "MainRotor")]
        [InlineData("rotor_down", "DownRotor")]
        public void EnemyBulletDamagesEitherRotor(string rotorObject, string rotorName)
        {
            // The assertion of 47 is 50 less the 2 plus 1 of the comment above, so the case starts
            // from a rotor health of 50.
            ResetStatics();
            var rotor = Helicopter(new Vector3(0f, 20f, 0f)).heli.transform.Find("main_Rotor");
            // The object name and rotor_Name change together per case, so each row stands for one
            // whole rotor and not a mix of the two.
            rotor.gameObject.name = rotorObject;
            rotor.GetComponent<Rotor_Destruction_Script>().rotor_Name = rotorName;
            // Unlike EnemyGun's bullet this one has no Rigidbody; it is spawned straight onto the
            // rotor, so the trigger overlap shows up after a single step.
            var bullet = Prefab("enemy_machine_gun_bullet", typeof(Collider), typeof(AudioSource), typeof(bullet_shot));
            bullet.GetComponent<Collider>().isTrigger = true;
            Object.Instantiate(bullet, rotor.position, Quaternion.identity);
            Engine.Step();
            Assert.Equal(47, Rotor_Destruction_Script.health);
        }

        // J16
        [Fact]
        public void EnemyMachineGunInRangeBringsTheHelicopterDown()
        {
            // At y 100 the helicopter starts outside the 100-wide zone at the origin, which the
            // five-step check confirms by finding no crash yet.
            ResetStatics();
            var h = Helicopter(new Vector3(0f, 100f, 20f));
            EnemyGun();
            Radius<machine_gun_radius>(Vector3.zero, 100f, h.heli);
            Engine.Run(5);
            Assert.False(helicopter_script.crashedHelicopter);

            // Lowered to y 20 the helicopter is inside the zone, and 600 steps leave room for
            // several bursts to wear a rotor down.
            h.heli.transform.position = new Vector3(0f, 20f, 20f);
            Engine.Run(600);

            // A crash shows in four places: the crash flag, the main rotor flag, the smoke
            // switched on and rotor_Velocity at zero.
            Assert.True(helicopter_script.crashedHelicopter);
            Assert.True(Rotor_Destruction_Script.main_Rotor_Crashed);
            Assert.True(h.smoke.activeSelf);
            Assert.Equal(0f, helicopter_script.rotor_Velocity);
        }

        // The rules J15 rests on: how much each kind of hit takes, per kind of target.
        [Theory]
        [InlineData(typeof(Destruct), "machine_gun_bullet(Clone)", "Untagged", 50f, 20, true)]
        [InlineData(typeof(Destruct), "tracer", "Bullet", 50f, 20, true)]
        [InlineData(typeof(Destruct), "enemy_bullet(Clone)", "Untagged", 50f, 5, true)]
        [InlineData(typeof(Destruct), "missile(Clone)", "Untagged", 50f, 1, true)]
        [InlineData(typeof(Destruct), "missile_artillery(Clone)", "Untagged", 50f, 1, true)]
        [InlineData(typeof(Destruct), "player_Helicopter", "Player", 10f, 1, true)]
        [InlineData(typeof(Destruct), "player_Helicopter", "Player", 5f, 1, false)]
        [InlineData(typeof(Destruct_building), "player_Helicopter", "Player", 10f, 1, false)]
        [InlineData(typeof(Destruct_building), "player_Helicopter", "Player", 20f, 1, true)]
        [InlineData(typeof(Destruct_building), "hydra(Clone)", "Untagged", 50f, 4, true)]
        [InlineData(typeof(Destruct_building), "AS_Bullet(Clone)", "Untagged", 50f, 1, false)]
        [InlineData(typeof(Destruction_ai_chopper), "enemy_machine_gun_bullet(Clone)", "Untagged", 50f, 20, true)]
        [InlineData(typeof(Destruction_ai_chopper), "hydra(Clone)", "Untagged", 50f, 1, false)]
        public void EachKindOfHitTakesItsShareOfHealth(System.Type kind, string hitter, string tag, float speed, int hits, bool destroyed)
        {
            // Read each row as how many hits of one kind it takes to bring one kind of target
            // down: for example 20 machine gun bullets or 5 enemy bullets take a Destruct, one
            // missile does, and a player_Helicopter ramming at 10 takes a Destruct but not at 5,
            // while a Destruct_building needs 20.
            ResetStatics();
            var explosion = Prefab("explosion");
            var wreck = Prefab("vrak");
            var target = Make("target", typeof(Collider));
            target.transform.localScale = new Vector3(2f, 2f, 4f);
            var script = target.AddComponent(kind);
            // Fields are set by reflection because the component type is a theory parameter.
            kind.GetField("explosion_Prefab").SetValue(script, explosion);
            (kind.GetField("vrak_Prefab") ?? kind.GetField("vrak")).SetValue(script, wreck);
            // One step before the first hit, so the new component is running before anything
            // strikes it.
            Engine.Step();

            // Starting at 1 fires hits minus one shots here and the last one below; with hits of 1
            // this loop does nothing and the single shot below decides the case.
            for (int i = 1; i < hits; i++) Hit(target, hitter, speed, tag);
            Assert.NotNull(GameObject.Find("target"));
            Hit(target, hitter, speed, tag);

            // The target exists exactly when the row says it survives, and a wreck appears exactly
            // when it does not.
            Assert.Equal(!destroyed, GameObject.Find("target") != null);
            Assert.Equal(destroyed ? 1 : 0, Count("vrak(Clone)"));
        }

        // A vehicle on a Rigidbody is not destroyed: it hides behind its wreck, the wreck goes and the vehicle comes back after respawnTime.
        [Fact]
        public void VehicleOnABodyHidesAndComesBack()
        {
            // A respawnTime of 2 keeps the comeback within the 100 steps run below instead of the
            // 240 that ResetStatics sets.
            ResetStatics();
            Destruct.respawnTime = 2;
            var wreck = Prefab("vrak", typeof(Prefab_destroy));
            var truck = Make("truck", typeof(Collider), typeof(Renderer));
            truck.transform.localScale = new Vector3(2f, 2f, 4f);
            // The Rigidbody is what sends Destruct down the hide-and-return path instead of
            // destroying the truck.
            truck.AddComponent<Rigidbody>().isKinematic = true;
            var destruct = truck.AddComponent<Destruct>();
            destruct.explosion_Prefab = Prefab("explosion");
            destruct.vrak_Prefab = wreck;

            // 20 machine gun bullets at one health each empty the truck's starting 20; it is then
            // hidden by a disabled renderer and a trigger collider, and one wreck spawned.
            for (int i = 0; i < 20; i++) Hit(truck, "machine_gun_bullet(Clone)");
            Assert.False(truck.GetComponent<Renderer>().enabled);
            Assert.True(truck.GetComponent<Collider>().isTrigger);
            Assert.Equal(1, Count("vrak(Clone)"));
            // A 21st hit on the hidden truck must not spawn a second wreck.
            Hit(truck, "machine_gun_bullet(Clone)");
            Assert.Equal(1, Count("vrak(Clone)"));

            // Within 100 steps the Prefab_destroy on the wreck removes it and the truck is shown
            // and solid again, back at a health of 3 rather than its first 20.
            Engine.Run(100);
            Assert.Equal(0, Count("vrak(Clone)"));
            Assert.True(truck.GetComponent<Renderer>().enabled);
            Assert.False(truck.GetComponent<Collider>().isTrigger);
            Assert.Equal(3, destruct.health);
        }

        // A bullet that strikes a car of a column stops there: the car behind it takes nothing.
        [Fact]
        public void BulletStopsAtTheFirstCarOfAColumn()
        {
            ResetStatics();
            var cars = new Destruct[2];
            for (int i = 0; i < 2; i++)
            {
                var car = Make("uaz" + (i + 1), typeof(Collider), typeof(Renderer));
                // Cars stand 8 apart on z and are 5 long, leaving a gap; a bullet at 100 from z -3
                // would reach the second car if the first did not stop it.
                car.transform.position = new Vector3(0f, 0f, 8f * i);
                car.transform.localScale = new Vector3(3f, 2f, 5f);
                // The Rigidbody without gravity keeps each car in place while still making it a
                // body for collisions.
                car.AddComponent<Rigidbody>().useGravity = false;
                cars[i] = car.AddComponent<Destruct>();
                cars[i].explosion_Prefab = Prefab("explosion");
                cars[i].vrak_Prefab = Prefab("vrak");
            }
            Hit(cars[0].gameObject, "machine_gun_bullet(Clone)", 100f);
            // One machine gun bullet takes one health: 20 becomes 19 on the first car while the
            // second keeps 20.
            Assert.Equal(19, cars[0].health);
            Assert.Equal(20, cars[1].health);
        }

        // A sniper round flies 805 units a second: what the ray hits falls when the round gets there, and nothing else does.
        [Theory]
        [InlineData(typeof(Destruction_terrorist))]
        [InlineData(typeof(Destruct_soldier))]
        public void SniperShotKillsWhatItHitsWhenTheRoundArrives(System.Type kind)
        {
            ResetStatics();
            var icon = Make("sniper_icon");
            var rifle = Make("sniper", typeof(Sniper_gun), typeof(GUI_gun_sniper));
            rifle.GetComponent<Sniper_gun>().sniper_gun_icon = icon;
            // Builds a target at z 403 with the Animator on the root; a Destruct_soldier goes on a
            // "body" child as in Soldier, a Destruction_terrorist on the root itself.
            Animator Target(string name, float x)
            {
                var root = Make(name);
                root.SetActive(false);
                root.transform.position = new Vector3(x, 0f, 403f);
                var anim = root.AddComponent<Animator>();
                var body = kind == typeof(Destruct_soldier) ? Child(root, "body") : root;
                var coll = body.AddComponent<Collider>();
                var script = body.AddComponent(kind);
                // Destruction_terrorist is handed its collider through coll; Destruct_soldier gets
                // no such field set.
                if (script is Destruction_terrorist t) t.coll = coll;
                root.SetActive(true);
                return anim;
            }
            // Only "aimed" is dead ahead on x 0; "beside" is 5 to the side, off the ray.
            var aimed = Target("aimed", 0f);
            var beside = Target("beside", 5f);
            Engine.Run(5);

            // GunStart, one step and GunStop make a single shot.
            rifle.GetComponent<GUI_gun_sniper>().GunStart();
            Engine.Step();
            rifle.GetComponent<GUI_gun_sniper>().GunStop();
            // Counting the step after GunStart, the round has not landed by step 16 and must have
            // by step 31, which brackets its flight time.
            Engine.Run(15);
            Assert.False(aimed.GetBool("die"), "the round is still on its way");
            Engine.Run(15);

            Assert.True(aimed.GetBool("die"));
            Assert.False(beside.GetBool("die"));
            // The shoot flag is clear again once the round has landed.
            Assert.False(Sniper_gun.shoot);
        }

        // A sniper shot takes health only from what its ray hits, whichever target updates first: the one beside keeps all its
        // health, and the one hit falls when its health is gone, one shot a reload.
        [Theory]
        [InlineData(typeof(Destruct))]
        [InlineData(typeof(Destruct_soldier))]
        public void SniperShotTakesHealthOnlyFromWhatItHits(System.Type kind)
        {
            ResetStatics();
            Component Target(string name, float x)
            {
                var root = Make(name);
                root.SetActive(false);
                root.transform.position = new Vector3(x, 0f, 100f);
                root.AddComponent<Animator>();
                // A soldier's script sits on a "body" child; a Destruct sits on the root.
                var body = kind == typeof(Destruct_soldier) ? Child(root, "body") : root;
                body.AddComponent<Collider>();
                var script = body.AddComponent(kind);
                // Health 2 means one shot leaves the aimed target alive, so the middle check can
                // see a single reload's worth of damage.
                kind.GetField("health").SetValue(script, 2);
                if (script is Destruct d) { d.explosion_Prefab = Prefab("explosion"); d.vrak_Prefab = Prefab("vrak"); }
                root.SetActive(true);
                return script;
            }
            // "beside" is made before "aimed", so its script comes first in the scene.
            var beside = Target("beside", 5f);
            var aimed = Target("aimed", 0f);
            var rifle = Make("sniper", typeof(Sniper_gun), typeof(GUI_gun_sniper));
            rifle.GetComponent<Sniper_gun>().sniper_gun_icon = Make("sniper_icon");
            Engine.Run(5);

            // The trigger is held for 30 steps, yet only one shot lands: aimed health goes from 2
            // to 1.
            rifle.GetComponent<GUI_gun_sniper>().GunStart();
            Engine.Run(30);
            Assert.Equal(1, (int)kind.GetField("health").GetValue(aimed));
            // A further 30 steps held fire the second shot, which takes the last health; after
            // GunStop the Destruct is destroyed and a soldier is left with "die" set.
            Engine.Run(30);
            rifle.GetComponent<GUI_gun_sniper>().GunStop();
            Engine.Run(20);

            Assert.Equal(2, (int)kind.GetField("health").GetValue(beside));
            if (aimed is Destruct) Assert.Null(GameObject.Find("aimed"));
            else Assert.True(GameObject.Find("aimed").GetComponent<Animator>().GetBool("die"));
        }

        // Hit near a soldier, a soldier takes cover (zalehavaci) or flees; anything else that enters its sense is gone with him.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ShotAtSoldierTakesCoverOrFlees(bool takesCover)
        {
            ResetStatics();
            var s = Soldier(walk: true);
            // Cover and flight wait times are set to 1 so both phases end within the 60 steps run
            // below.
            s.reflex.zalehavaci = takesCover;
            s.reflex.doba_zalehnuti = 1;
            s.reflex.doba_utikani = 1;
            var escape = Make("escape");
            // The escape path is a single point 100 back on z, so fleeing shows as movement toward
            // negative z.
            Child(escape, "e0").transform.localPosition = new Vector3(0f, 0f, -100f);
            s.mover.New_pathContainer = escape;
            var tween = s.body.GetComponent<iTween>();
            Engine.Run(10);

            // At 2.5 to the side the shot misses the body, which the false "die" confirms, but
            // crosses the sense trigger.
            Hit(s.body.gameObject, "machine_gun_bullet(Clone)", aside: 2.5f);
            Assert.False(s.anim.GetBool("die"));
            Vector3 shot = s.root.transform.position;
            Engine.Run(10);
            Vector3 moved = s.root.transform.position - shot;
            // Taking cover pauses the iTween, sets speed 0 and leaves the soldier in place;
            // fleeing keeps the tween going, sets speed 5 and moves him at least 0.9 back on z in
            // 10 steps.
            if (takesCover)
            {
                Assert.True(s.anim.GetBool("down"));
                Assert.True(tween.isPaused);
                Assert.Equal(0f, s.mover.speed);
                Assert.Equal(Vector3.zero, moved);
            }
            else
            {
                Assert.True(s.anim.GetBool("run"));
                Assert.False(tween.isPaused);
                Assert.Equal(5f, s.mover.speed);
                Assert.True(moved.z < -0.9f, "flees down its new path at the faster speed");
            }
            Assert.False(s.anim.GetBool("walk"));

            // After 60 steps either reaction is over: speed is back to 2, "walk" is on again and
            // the soldier moves once more.
            Engine.Run(60);
            Assert.Equal(2f, s.mover.speed);
            Assert.True(s.anim.GetBool("walk"));
            Assert.False(s.anim.GetBool(takesCover ? "down" : "run"));
            Assert.False(tween.isPaused);
            Vector3 before = s.root.transform.position;
            Engine.Run(10);
            Assert.NotEqual(before, s.root.transform.position);

            // A projectile named player_Helicopter crossing the sense removes the whole soldier
            // root, not just the body.
            Hit(s.body.gameObject, "player_Helicopter", aside: 2.5f);
            Assert.Null(GameObject.Find("soldier"));
        }

        // A soldier who stands (does not walk a path) and flees when fire lands near him runs for a while, then stands idle.
        [Fact]
        public void StandingSoldierStopsRunningAfterFleeing()
        {
            ResetStatics();
            // With walk false the soldier has no path to return to, so once the flight ends he
            // goes to "idle" instead of walking.
            var s = Soldier(walk: false);
            s.reflex.zalehavaci = false;
            s.reflex.doba_zalehnuti = 1;
            Engine.Run(10);

            Hit(s.body.gameObject, "machine_gun_bullet(Clone)", aside: 2.5f);
            Assert.True(s.anim.GetBool("run"));
            Engine.Run(60);

            Assert.False(s.anim.GetBool("run"));
            Assert.True(s.anim.GetBool("idle"));
        }

        // J16 rules: the gun turns to the player and fires only while he is in range, a second's burst and then three quiet.
        [Fact]
        public void MachineGunFiresInBurstsWhileThePlayerIsInRange()
        {
            ResetStatics();
            var heli = Player(new Vector3(0f, 100f, 20f));
            var gun = EnemyGun();
            Radius<machine_gun_radius>(Vector3.zero, 100f, heli);
            // For 50 steps at y 100 the player is out of range and no bullet clone appears.
            Engine.Run(50);
            Assert.Equal(0, Count("enemy_machine_gun_bullet(Clone)"));

            // At (30, 20, 20) the player is in range; 50 steps yield a burst of 8 to 11 bullets
            // and a barrel pointing at him within one degree.
            heli.transform.position = new Vector3(30f, 20f, 20f);
            Engine.Run(50);
            int burst = Count("enemy_machine_gun_bullet(Clone)");
            Assert.InRange(burst, 8, 11);
            Assert.True(Vector3.Angle(gun.transform.forward, heli.transform.position - gun.transform.position) < 1f);
            // The next 140 steps add nothing, the quiet part; 50 more bring more than 5 new
            // bullets, the next burst.
            Engine.Run(140);
            Assert.Equal(burst, Count("enemy_machine_gun_bullet(Clone)"));
            Engine.Run(50);
            Assert.True(Count("enemy_machine_gun_bullet(Clone)") > burst + 5);

            // Once the player leaves, the count taken after 5 steps holds over 250 more, so firing
            // stops with range and no later burst starts.
            heli.transform.position = new Vector3(0f, 100f, 20f);
            Engine.Run(5);
            int left = Count("enemy_machine_gun_bullet(Clone)");
            Engine.Run(250);
            Assert.Equal(left, Count("enemy_machine_gun_bullet(Clone)"));
        }

        // J16 rules: the homing rocket follows the player, warns him, and is lost to a flare or a hit.
        static void Launcher(GameObject player)
        {
            // The rocket prefab carries rocket_destroy with speed 40 and turn 3; rocket_destroy
            // takes the incoming sound prefab, and the "incoming" GUITexture with incoming_missile
            // is the on-screen warning.
            var rocket = Prefab("rocket", typeof(Collider), typeof(rocket_destroy));
            rocket.transform.localScale = Vector3.one * 0.3f;
            var rd = rocket.GetComponent<rocket_destroy>();
            rd.Speed = 40f;
            rd.Turn = 3f;
            rd.incomingPrefab = Prefab("incoming_sound", typeof(AudioSource));
            Make("incoming", typeof(GUITexture), typeof(incoming_missile));
            var launcher = Make("raketomet", typeof(raketomet_rotation));
            // Rockets leave from a spawnPoint one unit above the launcher.
            Child(launcher, "spawnPoint").transform.localPosition = new Vector3(0f, 1f, 0f);
            launcher.GetComponent<raketomet_rotation>().rocketPrefab = rocket.transform;
            Radius<rocket_radius>(Vector3.zero, 400f, player);
        }

        [Fact]
        public void RocketFollowsThePlayerWithAWarningUntilItHits()
        {
            // At y 500 the player is outside the 400-wide zone and no rocket is launched in 5
            // steps.
            ResetStatics();
            var h = Helicopter(new Vector3(0f, 500f, 0f));
            Launcher(h.heli);
            Engine.Run(5);
            Assert.Null(GameObject.Find("rocket(Clone)"));

            // At (60, 30, 20) the player is in range; within 2 steps a rocket clone exists and the
            // incoming warning is among Engine.Shown.
            h.heli.transform.position = new Vector3(60f, 30f, 20f);
            Engine.Run(2);
            var rocket = GameObject.Find("rocket(Clone)");
            Assert.NotNull(rocket);
            Assert.Contains(Engine.Shown, l => l.StartsWith("GUITexture incoming"));
            // The player is moved 10 further after launch, so the rocket must turn after him; in
            // 40 steps it must close by more than 20 and still be the only rocket.
            h.heli.transform.position += new Vector3(10f, 0f, 0f);
            float first = Vector3.Distance(rocket.transform.position, h.heli.transform.position);
            Engine.Run(40);
            Assert.True(Vector3.Distance(rocket.transform.position, h.heli.transform.position) < first - 20f);
            Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "rocket(Clone)");

            // After 100 more steps the rocket is gone and the warning is off and no longer shown.
            Engine.Run(100);
            Assert.Null(GameObject.Find("rocket(Clone)"));
            Assert.False(incoming_missile.showNote);
            Assert.DoesNotContain(Engine.Shown, l => l.StartsWith("GUITexture incoming"));
        }

        [Fact]
        public void FlareNearerTheLauncherDrawsTheRocketAway()
        {
            ResetStatics();
            var h = Helicopter(new Vector3(0f, 500f, 0f));
            Launcher(h.heli);
            Engine.Run(2);
            // The helicopter is placed about 116.6 from the launcher, the square root of 60
            // squared plus 100 squared.
            h.heli.transform.position = new Vector3(0f, 60f, 100f);
            Engine.Run(2);
            var flare = Make("flare", typeof(Flares_left));
            // The flare is tagged "Player" and placed about 73.5 from the launcher, the square
            // root of 5400, so it is nearer than the helicopter.
            flare.tag = "Player";
            flare.transform.position = new Vector3(-60f, 30f, 30f);

            // After 150 steps the rocket is within 10 of the flare and the helicopter has not
            // crashed; after 400 more the rocket is gone and the warning off.
            Engine.Run(150);
            var rocket = GameObject.Find("rocket(Clone)");
            Assert.NotNull(rocket);
            Assert.True(Vector3.Distance(rocket.transform.position, flare.transform.position) < 10f);
            Assert.False(helicopter_script.crashedHelicopter);
            Engine.Run(400);
            Assert.Null(GameObject.Find("rocket(Clone)"));
            Assert.False(incoming_missile.showNote);
        }

        // J16 rules: a short launcher fires at its target, one rocket in 30 s, while the player is in its range and flying.
        static void ShortLauncher(System.Type launcher, System.Type radius, GameObject player, Transform aim)
        {
            // This rocket uses rocket_destroy_short with a trigger collider, speed 50 and turn 3,
            // and an explosion prefab in addition to the incoming sound.
            var rocket = Prefab("rocket", typeof(Collider), typeof(rocket_destroy_short));
            rocket.transform.localScale = Vector3.one * 0.3f;
            rocket.GetComponent<Collider>().isTrigger = true;
            var rd = rocket.GetComponent<rocket_destroy_short>();
            rd.Speed = 50f;
            rd.Turn = 3f;
            rd.incomingPrefab = Prefab("incoming_sound");
            rd.explosion = Prefab("rocket_explosion");
            var go = new GameObject("raketomet_short");
            // The launcher stays inactive until its spawn point, rocketPrefab and target are set
            // by reflection, then is switched on.
            go.SetActive(false);
            var script = go.AddComponent(launcher);
            // Each launcher type has its own spawn child name, "spawnPoint_short" for
            // raketomet_rotation_short and "spawnPoint_short_2" for the other; it stands 2 units
            // up.
            Child(go, launcher == typeof(raketomet_rotation_short) ? "spawnPoint_short" : "spawnPoint_short_2").transform.localPosition = new Vector3(0f, 2f, 0f);
            launcher.GetField("rocketPrefab").SetValue(script, rocket.transform);
            launcher.GetField("target").SetValue(script, aim);
            go.SetActive(true);
            Radius(radius, Vector3.zero, 400f, player);
        }

        [Theory]
        [InlineData(typeof(raketomet_rotation_short), typeof(rocket_radius_short))]
        [InlineData(typeof(raketomet_rotation_short_2), typeof(rocket_radius_short_2))]
        public void ShortLauncherHoldsFireOnceItsRocketHasBroughtTheHelicopterDown(System.Type launcher, System.Type radius)
        {
            ResetStatics();
            var h = Helicopter(new Vector3(0f, 500f, 0f));
            // The rocket is aimed at the helicopter's transform, so the rotor is moved onto that
            // point where the rocket arrives.
            h.heli.transform.Find("main_Rotor").localPosition = Vector3.zero; // where the rocket aims
            ShortLauncher(launcher, radius, h.heli, h.heli.transform);
            Engine.Run(2);

            // In range at (0, 30, 60), one rocket in 150 steps brings the helicopter down;
            // incoming_sound clones serve as the tally of rockets fired.
            h.heli.transform.position = new Vector3(0f, 30f, 60f);
            Engine.Run(150);
            Assert.True(helicopter_script.crashedHelicopter);
            Assert.Equal(1, Count("incoming_sound(Clone)"));
            // 1600 more steps with the helicopter down add no rocket.
            Engine.Run(1600);

            Assert.Equal(1, Count("incoming_sound(Clone)"));
        }

        [Theory]
        [InlineData(typeof(raketomet_rotation_short), typeof(rocket_radius_short))]
        [InlineData(typeof(raketomet_rotation_short_2), typeof(rocket_radius_short_2))]
        public void ShortLauncherFiresAgainWhileThePlayerStaysInRangeThoughAnotherLeaves(System.Type launcher, System.Type radius)
        {
            ResetStatics();
            var heli = Player(new Vector3(0f, 500f, 0f));
            ShortLauncher(launcher, radius, heli, heli.transform);
            // Apache_2 is a second body in range with a kinematic Rigidbody so the zone registers
            // it; moving it to y 500 takes it out again.
            var wingman = Make("Apache_2", typeof(Collider));
            wingman.AddComponent<Rigidbody>().isKinematic = true;
            wingman.transform.position = new Vector3(50f, 30f, 0f);
            Engine.Run(2);

            heli.transform.position = new Vector3(0f, 30f, 60f);
            Engine.Run(100);
            Assert.Equal(1, Count("incoming_sound(Clone)"));
            wingman.transform.position = new Vector3(50f, 500f, 0f);
            // With the player still in range, the 1450 further steps bring a second rocket even
            // though the wingman left.
            Engine.Run(1450);

            Assert.Equal(2, Count("incoming_sound(Clone)"));
        }

        // J16 rules: the enemy's vehicles move on their iMove paths when the mission starts them.
        static iMove Vehicle(string name, float x, params System.Type[] scripts)
        {
            // The path has one point 200 ahead on z; the car stays inactive until its iMove and
            // extra scripts are in place.
            var path = Make(name + "_path");
            Child(path, "p0").transform.localPosition = new Vector3(x, 0f, 200f);
            var car = Make(name);
            car.SetActive(false);
            car.transform.position = new Vector3(x, 0f, 0f);
            var mover = car.AddComponent<iMove>();
            mover.pathContainer = path;
            mover.speed = 10f;
            // The scripts are added while the car is inactive, so each of them wakes only after
            // the path and speed are set.
            foreach (var t in scripts) car.AddComponent(t);
            car.SetActive(true);
            return mover;
        }

        [Fact]
        public void ConvoyStartsWhenThePlayerReachesItsTrigger()
        {
            ResetStatics();
            // Four humvees at x 0 to 30, each with its own Start_move_iMove variant.
            var movers = new[] { Vehicle("humvee1", 0f, typeof(Start_move_iMove)), Vehicle("humvee2", 10f, typeof(Start_move_iMove2)),
                Vehicle("humvee3", 20f, typeof(Start_move_iMove3)), Vehicle("humvee4", 30f, typeof(Start_move_iMove4)) };
            var heli = Player(new Vector3(0f, 500f, -500f));
            var trigger = Make("start_trigger", typeof(Collider));
            trigger.transform.localScale = Vector3.one * 20f;
            trigger.transform.position = new Vector3(0f, 0f, -300f);
            trigger.GetComponent<Collider>().isTrigger = true;
            // humvee_startMove_trigger is given the player's body in body_Collider, the object
            // whose arrival it answers to.
            trigger.AddComponent<humvee_startMove_trigger>().body_Collider = heli;
            Engine.Run(20);
            // With the player far away at z -500, 20 steps leave every humvee at z 0.
            foreach (var m in movers) Assert.Equal(0f, m.transform.position.z);

            heli.transform.position = new Vector3(0f, 0f, -300f);
            // After the player reaches the trigger, 51 steps put each humvee at z 10 to one
            // decimal, and the trigger object is gone.
            Engine.Run(51);
            foreach (var m in movers) Assert.Equal(10f, m.transform.position.z, 1);
            Assert.Null(GameObject.Find("start_trigger"));
        }

        [Fact]
        public void CivilVehicleWaitsBeforeItMoves()
        {
            ResetStatics();
            var car = Vehicle("car", 0f);
            // moveOnStart is set here; the Civil_vehicle_wait is added while the car is inactive
            // so waiting_time is 2 before it wakes.
            car.moveOnStart = true;
            car.gameObject.SetActive(false);
            car.gameObject.AddComponent<Civil_vehicle_wait>().waiting_time = 2f;
            car.gameObject.SetActive(true);
            // The car is still at z 0 after 95 steps and past z 5 after 60 more, so it holds for a
            // time and then sets off.
            Engine.Run(95);
            Assert.Equal(0f, car.transform.position.z);
            Engine.Run(60);
            Assert.True(car.transform.position.z > 5f);
        }

        [Fact]
        public void EscortFailsWhenItsTargetComesWithin300()
        {
            ResetStatics();
            // distance_player compares the convoy with the target set below, and
            // Start_move_iMove_on_trigger is what moves it once the trigger is met.
            var convoy = Vehicle("escorted", 0f, typeof(Start_move_iMove_on_trigger), typeof(distance_player));
            var enemy = Make("enemy_tank");
            enemy.transform.position = new Vector3(0f, 0f, 800f);
            convoy.GetComponent<distance_player>().target = enemy.transform;
            var heli = Player(new Vector3(0f, 500f, -500f));
            var trigger = Make("start_trigger", typeof(Collider), typeof(trigger_start_move));
            trigger.transform.localScale = Vector3.one * 20f;
            trigger.transform.position = new Vector3(0f, 0f, -300f);
            trigger.GetComponent<Collider>().isTrigger = true;
            Engine.Run(5);
            Assert.Equal(0f, convoy.transform.position.z);

            // Reaching the trigger sets splneno and the convoy starts; with the enemy at z 800 it
            // is more than 300 away, so failed stays false.
            heli.transform.position = new Vector3(0f, 0f, -300f);
            Engine.Run(20);
            Assert.True(trigger_start_move.splneno);
            Assert.True(convoy.transform.position.z > 1f);
            Assert.False(Start_move_iMove_on_trigger.failed);

            // With the enemy moved to z 250 and the convoy only a few units up z, the distance
            // drops below 300; within 2 steps failed is set and the convoy stays where it stopped.
            enemy.transform.position = new Vector3(0f, 0f, 250f);
            Engine.Run(2);
            Assert.True(Start_move_iMove_on_trigger.failed);
            float stoppedAt = convoy.transform.position.z;
            Engine.Run(10);
            Assert.Equal(stoppedAt, convoy.transform.position.z);
        }
    }
}
