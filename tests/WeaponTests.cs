/*
 * Drives the helicopter weapons through their GUI buttons and checks ammunition counts, spawned
 * effects, damage and target locks. Each test first calls Level to set the vehicle and clear
 * shared static flags. It then builds its scene with the static builders, steps Engine and asserts
 * on static counters such as apache_gun.bullet_amount. Builders that share objects must run in
 * order: Cameras before Lock, because Lock hands that camera to target_helfires for every view.
 * Effect tags prefabs "fx" so Count can tally the clones a weapon spawned, and Target gives each
 * test an "Enemy"-tagged object whose Destruct health the tests count down.
 */
using System;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>J12 guns, J13 rockets and flares, J14 missiles and target lock.</summary>
    public class WeaponTests : Host
    {
        /// <summary>Statics no Awake of these scripts resets: third-person view, unpaused, not crashed, no mission.</summary>
        static void Level(string vehicle)
        {
            // The vehicle is set before any builder runs, because the starting loads asserted in
            // LoadsByVehicle differ by this value.
            PlayerPrefs.SetString("vehicle", vehicle);
            // Third-person is the starting view; J14 relies on it and reaches FLIR after two
            // CameraChange calls.
            Flir_script.inThird = true; Flir_script.inFlir = false; Flir_script.inCockpit = false;
            GUI_FLIR_tutorial.pause_camera_switch = false;
            Pause_script.pauseValue = false;
            helicopter_script.crashedHelicopter = false;
            // Every static that a view, pause, crash or mission could leave set by an earlier test
            // is put back here, since statics outlive a single test.
            target_waypoint.missionNr = 0;
            Sniper_gun.shoot = false;
            Map_script.showMap = false;
            GUI_Hud.greenHud = false;
            Resolution_script.lowRes = false;
            // A lock left over from another test would let a missile launch; NoLaunchWithoutALock
            // expects locked to stay false unless it is made in that test.
            target_helfires.curtarget = 0; target_helfires.tempLocked = false; target_helfires.locked = false;
            target_helfires.targetPos = null; target_helfires.cross_active = false;
            Create_missile.justFired = false; Create_missile_artillery.justFired = false;
        }

        /// <summary>An object with its script whose inspector fields are set before it wakes, as a level loads them.</summary>
        static T Add<T>(string name, Action<T> inspector, params Type[] others) where T : MonoBehaviour
        {
            var go = new GameObject(name);
            // Unity runs Awake and OnEnable of a component added to an inactive object only when
            // the object is activated, so T wakes after inspector has set its fields.
            go.SetActive(false);
            // The extra components go on before T, so they are already there when T wakes and
            // looks for them.
            foreach (var t in others) go.AddComponent(t);
            T script = go.AddComponent<T>();
            inspector(script);
            go.SetActive(true);
            return script;
        }

        /// <summary>
        /// Places one of the named points that weapons fire from;
        /// ChinGunWithoutItsOutsidePointFiresNothing shows the chin gun depends on such a point
        /// being present.
        /// </summary>
        static GameObject At(string name, float x, float y, float z)
        {
            var go = Make(name);
            go.transform.position = new Vector3(x, y, z);
            return go;
        }

        /// <summary>A target as a level holds it: tagged "Enemy", a 4 m box, Destruct with its explosion and wreck.</summary>
        static Destruct Target(string name, Vector3 position)
        {
            var go = Make(name, typeof(Collider));
            go.tag = "Enemy";
            go.transform.position = position;
            // The collider is scaled to a 4 m cube, so a bullet, rocket or missile aimed at the
            // position strikes it.
            go.transform.localScale = new Vector3(4f, 4f, 4f);
            // The tests expect health to start at 20. J12 takes one point a gun shot, J13 five a
            // rocket, and the missile tests expect the object destroyed, which they check with
            // target == null.
            var d = go.AddComponent<Destruct>();
            d.explosion_Prefab = Prefab("explosion");
            d.vrak_Prefab = Prefab("vrak");
            return d;
        }

        static Text Label(string name) { return Make(name, typeof(Text)).GetComponent<Text>(); }

        static Transform Bullet()
        {
            // The Rigidbody and Collider let the bullet strike a Target's collider; a 0.1 mass
            // keeps the round light.
            var b = Prefab("machine_gun_bullet", typeof(Rigidbody), typeof(Collider));
            b.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            b.GetComponent<Rigidbody>().mass = 0.1f;
            var c = b.AddComponent<machine_gun_bullet_collision>();
            c.explosionImpact = Prefab("impact");
            c.decal_prefab = Prefab("decal");
            return b.transform;
        }

        static GUI_gun GunButton()
        {
            var button = Make("GUI_gun", typeof(GUI_gun)).GetComponent<GUI_gun>();
            // gun_BTN is the object NothingFiresWhilePaused expects to be hidden while the game is
            // paused.
            button.gun_BTN = Make("gun_BTN");
            return button;
        }

        /// <summary>The apache's chin gun with its spawn points for each view (and the cameras, unless the level has them).</summary>
        static apache_gun ApacheGun()
        {
            // Cameras() already makes Flir_camera and Cockpit_camera. The check stops a second
            // pair from being made when both builders are used, as in NothingFiresWhenEmpty;
            // GameObject.Find sees only active objects.
            if (GameObject.Find("Flir_camera") == null) { Make("Flir_camera", typeof(Camera)); Make("Cockpit_camera", typeof(Camera)); }
            // The outside point sits 2 m ahead at the gun's height, while the FLIR and cockpit
            // points are 1 m lower.
            At("spawnPointOutFlir", 0f, 0f, 2f);
            At("spawnPoint", 0f, -1f, 2f);
            At("spawnPoint_Cockpit", 0f, -1f, 2f);
            var gun = Make("gun", typeof(AudioSource), typeof(apache_gun)).GetComponent<apache_gun>();
            gun.bulletPrefab = Bullet();
            gun.machine_gun_effect = Effect("muzzle").transform;
            // With a 0.1 s delay between rounds, J12 accepts 9 to 11 muzzle flashes over its 50
            // steps of held fire.
            gun.weapon_Fire_Delay = 0.1f;
            return gun;
        }

        static apache_rockets Rockets()
        {
            var launcher = Make("rockets", typeof(apache_rockets)).GetComponent<apache_rockets>();
            // The rocket needs a Rigidbody and Collider for hydra_collision to see a hit; its
            // explosion is an Effect so J13 can count two clones.
            var rocket = Prefab("hydra", typeof(Rigidbody), typeof(Collider), typeof(Renderer));
            rocket.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            rocket.AddComponent<hydra_collision>().explosionImpact = Effect("hydra_explosion");
            launcher.bulletPrefab = rocket.transform;
            // The spawn points are 1 m either side of centre, 2 m ahead.
            launcher.rocket_spawnPointL = At("rocket_spawnPointL", -1f, 0f, 2f);
            launcher.rocket_spawnPointR = At("rocket_spawnPointR", 1f, 0f, 2f);
            return launcher;
        }

        static Flare_script Flares()
        {
            // rotor_down sits 1 m below the origin. J13 expects the left flare clone at negative x
            // and the right at positive x after one press.
            At("rotor_down", 0f, -1f, 0f);
            var flares = Make("GUI_flares", typeof(Flare_script)).GetComponent<Flare_script>();
            flares.flare_prefab_left = Prefab("flare_left", typeof(Flares_left));
            // Each flare prefab carries its own drift script, with Speed 3.5 on the left and 3 on
            // the right.
            flares.flare_prefab_left.GetComponent<Flares_left>().Speed = 3.5f;
            flares.flare_prefab_right = Prefab("flare_right", typeof(Flares_right));
            flares.flare_prefab_right.GetComponent<Flares_right>().Speed = 3f;
            return flares;
        }

        /// <summary>The helicopter's view cameras as Flir_script finds them; the FLIR and cockpit cameras look ahead (+z).</summary>
        static Camera Cameras()
        {
            // Every object gets the name Flir_script looks for, and main_Camera gets the
            // MainCamera tag.
            Make("player_Helicopter");
            Make("main_Camera", typeof(Camera)).tag = "MainCamera";
            Make("Cockpit_camera", typeof(Camera));
            Make("Cockpit_camera_model");
            // Only the FLIR camera is returned. Tests aim the lock by turning it with LookAt,
            // because Lock hands this same camera to target_helfires for all three views.
            return Make("Flir_camera", typeof(Camera)).GetComponent<Camera>();
        }

        /// <summary>target_helfires with its lock-box textures, and the lock button with its reticles.</summary>
        static GUI_target_switch Lock(Camera camera, bool laserOnly = false)
        {
            Add<target_helfires>("target_helfires", t =>
            {
                // One camera serves FLIR, FLIR-cockpit and cockpit, so pointing it at a target
                // aims the lock in whichever view is active.
                t.FlirCamera = t.FlirCockpitCamera = t.CockpitCamera = camera;
                // The textures carry names so Drawn can tell which lock box was drawn: box_flir in
                // FLIR and box_cockpit in the cockpit, as TargetLockHoldsInFlirAndCockpitViews
                // expects.
                t.aTexture = new Texture2D(1, 1) { name = "box_green" };
                t.bTexture = new Texture2D(1, 1) { name = "box_cockpit" };
                t.cTexture = new Texture2D(1, 1) { name = "box_flir" };
                t.Laser_only = laserOnly;
            }, typeof(GUITexture));
            return Add<GUI_target_switch>("GUI_target_switch", s =>
            {
                // target_lock shows while no target is locked and target_unlock once one is, per
                // NoLaunchWithoutALock and the lock theory.
                s.target_lock = Make("target_lock");
                s.target_unlock = Make("target_unlock");
            });
        }

        static Create_missile Hellfire()
        {
            var missile = Prefab("missile", typeof(Rigidbody), typeof(Collider), typeof(Homing));
            // A trigger collider with gravity off leaves the flight to Homing at Speed 200 and
            // Turn 2. J14 expects it to reach a target 600 m off within 330 steps of launch.
            missile.GetComponent<Collider>().isTrigger = true;
            missile.GetComponent<Rigidbody>().useGravity = false;
            var homing = missile.GetComponent<Homing>();
            homing.Speed = 200f; homing.Turn = 2f; homing.explosionPrefab = Effect("missile_explosion");
            return Add<Create_missile>("GUI_Helfire", c =>
            {
                // hellfire_none is the object NothingFiresWhenEmpty expects to be active once no
                // Hellfires remain.
                c.projectile = missile; c.hellfire = Make("hellfire_btn"); c.hellfire_none = Make("hellfire_none_btn");
            }, typeof(AudioSource));
        }

        static Create_missile_artillery Artillery()
        {
            var round = Prefab("missile_artillery", typeof(Rigidbody), typeof(Collider), typeof(Homing_artillery));
            round.GetComponent<Collider>().isTrigger = true;
            round.GetComponent<Rigidbody>().useGravity = false;
            var homing = round.GetComponent<Homing_artillery>();
            homing.Speed = 300f; homing.Turn = 2f; homing.explosionPrefab = Effect("artillery_explosion");
            // Built like the Hellfire but faster, at Speed 300, and with an Image on the button
            // object instead of separate button objects.
            return Add<Create_missile_artillery>("GUI_Helfire_Artillery", c => c.projectile = round, typeof(AudioSource), typeof(Image));
        }

        /// <summary>Effects are tagged "fx" so that the clones a weapon spawns can be counted.</summary>
        static GameObject Effect(string name)
        {
            var fx = Prefab(name);
            fx.tag = "fx";
            return fx;
        }

        /// <summary>
        /// Instantiate names a clone after its prefab plus "(Clone)", so Count("muzzle(Clone)")
        /// counts the flashes fired and skips the prefab; only active tagged objects are found.
        /// </summary>
        static int Count(string name) { return GameObject.FindGameObjectsWithTag("fx").Count(o => o.name == name); }

        // ---- one test a job ----

        [Fact]
        public void J12_GunFireSpendsRoundsAndBulletsDamageTheTarget()
        {
            Level("apache");
            ApacheGun();
            var button = GunButton();
            var text = Label("Text_gun");
            Make("Text_gun_script", typeof(Text_gun)).GetComponent<Text_gun>().gunText = text;
            var target = Target("tank", new Vector3(0f, 0f, 30f));
            // The scripts get these steps to start up before the button is pressed.
            Engine.Run(10);

            button.GunStart();
            Engine.Run(50);
            // Flashes are counted right at release, and the 30 further steps then prove that no
            // round follows GunStop.
            button.GunStop();
            int shots = Count("muzzle(Clone)");
            Engine.Run(30);

            // The range allows for where the 0.1 s fire delay falls within the 50 steps.
            Assert.InRange(shots, 9, 11);
            Assert.Equal(shots, Count("muzzle(Clone)"));
            // Each shot costs two rounds of the apache's 1200, so ten shots leave 1180.
            Assert.Equal(1200 - 2 * shots, apache_gun.bullet_amount);
            // Text_gun must have shown the remaining count after the "GUN: " prefix.
            Assert.Contains("Text Text_gun GUN: " + apache_gun.bullet_amount, Engine.Shown);
            // Every shot hits the tank 30 m ahead for one point, so ten shots leave 10 of 20.
            Assert.Equal(20 - shots, target.health);
        }

        [Fact]
        public void J13_RocketsAndFlaresTakeTheirCounts()
        {
            Level("apache");
            Rockets();
            var button = Make("GUI_rockets", typeof(Image), typeof(GUI_rockets)).GetComponent<GUI_rockets>();
            var text = Label("Text_rockets");
            Make("Text_rockets_script", typeof(Text_rockets)).GetComponent<Text_rockets>().rocketText = text;
            var flares = Flares();
            var target = Target("tank", new Vector3(0f, 0f, 40f));
            Engine.Run(60);

            button.RocketsStart();
            Engine.Run(60);
            flares.FlareStart();
            Engine.Run(10);

            // One press takes one from the apache's 38 rockets, as LoadsByVehicle lists it, yet
            // gives two hydra explosions and two hits of 5, leaving the tank at 10.
            Assert.Equal(37, apache_rockets.bullet_amount);
            Assert.Contains("Text Text_rockets HYDRA: 37", Engine.Shown);
            Assert.Equal(20 - 2 * 5, target.health);
            Assert.Equal(2, Count("hydra_explosion(Clone)"));
            // One FlareStart leaves 58 flares.
            Assert.Equal(58, Flare_script.flare_number);
            Assert.True(GameObject.Find("flare_left(Clone)").transform.position.x < 0f);
            Assert.True(GameObject.Find("flare_right(Clone)").transform.position.x > 0f);
        }

        [Fact]
        public void J14_LockedTargetIsDestroyedByTheMissile()
        {
            Level("apache");
            var flir = Cameras();
            var view = Add<Flir_script>("GUI_camera", f => { }, typeof(Image), typeof(AudioSource));
            var lockButton = Lock(flir);
            var launcher = Hellfire();
            var pylon = Make("hellfire_1", typeof(Renderer), typeof(Hellfire_destroy));
            var target = Target("tank", new Vector3(60f, -40f, 600f));
            // Turning the FLIR camera onto the tank, 600 m ahead, 60 m to the right and 40 m down,
            // puts it under the crosshair.
            flir.transform.LookAt(target.transform);
            Engine.Run(5);

            // Two view changes from third-person reach FLIR, the view in which the lock is made.
            view.CameraChange();
            view.CameraChange();
            Assert.True(Flir_script.inFlir);
            lockButton.TargetLock();
            Engine.Run(2);
            Assert.True(target_helfires.locked);
            // box_flir is drawn because the lock was made in FLIR.
            Assert.True(Drawn("DrawTexture target_helfires box_flir"));

            launcher.HellfireStart();
            Engine.Run(30);
            // The apache starts with 8 Hellfires, so one launch leaves 7, and the hellfire_1
            // pylon's Renderer goes off.
            Assert.Equal(7, Create_missile.helfire_number);
            Assert.False(pylon.GetComponent<Renderer>().enabled);
            Engine.Run(300);

            // Unity's == null is true for a destroyed object, so this checks the missile destroyed
            // the tank; a single explosion clone shows one missile struck.
            Assert.True(target == null);
            Assert.Equal(1, Count("missile_explosion(Clone)"));
        }

        // ---- the rules these rest on ----

        // Outside FLIR and the cockpit the chin gun fires from its outside point: with none in the level, it fires nothing and throws nothing.
        [Fact]
        public void ChinGunWithoutItsOutsidePointFiresNothing()
        {
            Level("apache");
            ApacheGun();
            // GameObject.Find skips inactive objects, so deactivating the point hides it from any
            // lookup by name.
            GameObject.Find("spawnPointOutFlir").SetActive(false);
            var button = GunButton();
            Engine.Run(5);

            // Console output is captured to catch a logged exception, and the finally block
            // restores it even if a call throws.
            var log = new System.IO.StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try { button.GunStart(); Engine.Run(10); button.GunStop(); }
            finally { Console.SetOut(console); }

            Assert.DoesNotContain("Exception", log.ToString());
            Assert.Equal(0, Count("muzzle(Clone)"));
            Assert.Null(GameObject.Find("machine_gun_bullet(Clone)"));
        }

        [Theory]
        [InlineData("apache", 1200, 38, 8, 8)]
        [InlineData("tiger", 450, 24, 4, 8)]
        [InlineData("mi24", 1200, 80, 4, 4)]
        [InlineData("kiowa", 1200, 7, 2, 20)]
        [InlineData("ka50", 1200, 38, 12, 12)]
        public void LoadsByVehicle(string vehicle, int rounds, int rockets, int hellfires, int artillery)
        {
            // Each row gives the starting rounds, rockets, Hellfires and artillery rounds. The
            // tiger has 450 rounds and 4 Hellfires but 8 artillery rounds; the kiowa has only 7
            // rockets but 20 artillery rounds.
            Level(vehicle);
            ApacheGun();
            Rockets();
            Hellfire();
            Artillery();
            // A single step is enough for all four loads to be set.
            Engine.Step();

            Assert.Equal(rounds, apache_gun.bullet_amount);
            Assert.Equal(rockets, apache_rockets.bullet_amount);
            Assert.Equal(hellfires, Create_missile.helfire_number);
            Assert.Equal(artillery, Create_missile_artillery.helfire_number);
        }

        [Theory]
        [InlineData("oh6", 2000, 1, 2)]
        [InlineData("uh60", 2500, 2, 1)]
        [InlineData("hh60", 2500, 2, 1)]
        public void DoorGunsFireFromTheirOwnButton(string gunName, int load, int cost, int bulletsPerShot)
        {
            // Each row gives the gun, its starting rounds, the rounds one press costs and the
            // muzzle flashes one press makes. The oh6 spends 1 round for 2 flashes, from its left
            // and right points, while the uh60 and hh60 spend 2 rounds for 1 flash.
            Level(gunName);
            Make("Flir_camera", typeof(Camera));
            Make("body", typeof(AudioSource));
            At("spawnPointOutFlir", 0f, 0f, 2f);
            var gunButton = GunButton();
            var uh60Button = Make("GUI_gun_UH60", typeof(Image), typeof(GUI_gun_UH60)).GetComponent<GUI_gun_UH60>();
            var muzzle = Effect("muzzle").transform;
            var gun = Make(gunName + "_gun", typeof(AudioSource));
            Func<int> rounds;
            Action press, pressOther;
            // The oh6 fires from GUI_gun and the other two from GUI_gun_UH60, so each branch swaps
            // which button counts as its own.
            if (gunName == "oh6")
            {
                var g = gun.AddComponent<oh6_gun>();
                g.bulletPrefab = Bullet(); g.machine_gun_effect = muzzle;
                g.rocket_spawnPointL = At("spawnL", -1f, 0f, 2f); g.rocket_spawnPointR = At("spawnR", 1f, 0f, 2f);
                rounds = () => oh6_gun.bullet_amount; press = gunButton.GunStart; pressOther = uh60Button.GunStart;
            }
            else
            {
                if (gunName == "uh60") { var g = gun.AddComponent<uh60_gun>(); g.bulletPrefab = Bullet(); g.machine_gun_effect = muzzle; rounds = () => uh60_gun.bullet_amount; }
                else { var g = gun.AddComponent<hh60_gun>(); g.bulletPrefab = Bullet(); g.machine_gun_effect = muzzle; rounds = () => hh60_gun.bullet_amount; }
                press = uh60Button.GunStart; pressOther = gunButton.GunStart;
            }
            Engine.Run(10);

            // Pressing the button that is not the gun's own must leave both the load and the flash
            // count unchanged.
            pressOther();
            Engine.Run(10);
            Assert.Equal(load, rounds());
            Assert.Equal(0, Count("muzzle(Clone)"));

            press();
            // One step after the press is enough for one shot: 2000 becomes 1999 for the oh6, and
            // 2500 becomes 2498 for the uh60 and hh60.
            Engine.Step();
            Assert.Equal(load - cost, rounds());
            Assert.Equal(bulletsPerShot, Count("muzzle(Clone)"));
        }

        // Held, the rifle fires once a reload: its icon goes with the shot and is back, ready, a second later.
        [Fact]
        public void SniperButtonFiresTheRifleAtWhatItAims()
        {
            Level("apache");
            var rifle = Make("sniper_gun", typeof(Sniper_gun)).GetComponent<Sniper_gun>();
            rifle.sniper_gun_icon = Make("sniper_icon");
            var button = Make("GUI_gun_sniper", typeof(GUI_gun_sniper)).GetComponent<GUI_gun_sniper>();
            // The car stands 50 m straight ahead.
            var target = Target("terrorist_car", new Vector3(0f, 0f, 50f));
            Engine.Run(5);

            button.GunStart();
            Engine.Run(25);
            // Sniper_gun.hit holds what the shot struck. The first shot hits the car, taking it
            // from 20 to 19, and hides the icon while the rifle reloads.
            Assert.Same(target.GetComponent<Collider>(), Sniper_gun.hit.collider);
            Assert.Equal(19, target.health);
            Assert.False(rifle.sniper_gun_icon.activeSelf);
            Engine.Run(30);
            button.GunStop();
            Engine.Run(50);

            // Held for 55 steps, the rifle fired once more, leaving 18; after release the icon is
            // back.
            Assert.Equal(18, target.health);
            Assert.True(rifle.sniper_gun_icon.activeSelf);
        }

        [Fact]
        public void NothingFiresWhenEmpty()
        {
            Level("apache");
            var flir = Cameras();
            Lock(flir);
            ApacheGun();
            var gunButton = GunButton();
            Rockets();
            var rocketsButton = Make("GUI_rockets", typeof(Image), typeof(GUI_rockets)).GetComponent<GUI_rockets>();
            var flares = Flares();
            var launcher = Hellfire();
            Target("tank", new Vector3(0f, 0f, 300f));
            // In the cockpit view, tempLocked lets target_helfires lock the tank during the 60
            // steps without the button being pressed.
            Flir_script.inThird = false; Flir_script.inCockpit = true;
            target_helfires.tempLocked = true;
            Engine.Run(60);
            Assert.True(target_helfires.locked);
            // The counts are zeroed only after the lock is made, so every weapon has everything it
            // needs except ammunition.
            apache_gun.bullet_amount = 0; apache_rockets.bullet_amount = 0; Flare_script.flare_number = 0; Create_missile.helfire_number = 0;

            gunButton.GunStart();
            rocketsButton.RocketsStart();
            flares.FlareStart();
            launcher.HellfireStart();
            Engine.Run(10);

            Assert.Equal(0, Count("muzzle(Clone)"));
            Assert.Null(GameObject.Find("hydra(Clone)"));
            Assert.Null(GameObject.Find("flare_left(Clone)"));
            Assert.Null(GameObject.Find("missile(Clone)"));
            // No count goes below zero.
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { apache_gun.bullet_amount, apache_rockets.bullet_amount, Flare_script.flare_number, Create_missile.helfire_number });
            Assert.True(GameObject.Find("hellfire_none_btn").activeSelf);
        }

        [Fact]
        public void NothingFiresWhilePaused()
        {
            Level("apache");
            var flir = Cameras();
            Lock(flir);
            ApacheGun();
            var gunButton = GunButton();
            var rocketsButton = Make("GUI_rockets", typeof(Image), typeof(GUI_rockets)).GetComponent<GUI_rockets>();
            var launcher = Hellfire();
            var artillery = Artillery();
            Make("GUI_pause", typeof(Image), typeof(Pause_script));
            Target("tank", new Vector3(0f, 0f, 300f));
            Flir_script.inThird = false; Flir_script.inFlir = true;
            target_helfires.tempLocked = true;
            Engine.Run(10);
            Assert.True(target_helfires.locked);
            // The gun is already firing when the pause starts, so the test shows that held fire
            // stops too.
            gunButton.GunStart();
            Engine.Step();

            // Only pauseValue is set; the test expects the scripts to bring timeScale to 0 from
            // it.
            Pause_script.pauseValue = true;
            Engine.Run(2);
            // Shots are counted once the pause has taken effect, and the count must not grow over
            // the next 50 steps.
            int shots = Count("muzzle(Clone)");
            launcher.HellfireStart();
            artillery.Hellfire_Artilery();
            Engine.Run(50);

            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(shots, Count("muzzle(Clone)"));
            Assert.False(gunButton.gun_BTN.activeSelf);
            Assert.False(rocketsButton.GetComponent<Image>().enabled);
            Assert.Null(GameObject.Find("missile(Clone)"));
            Assert.Null(GameObject.Find("missile_artillery(Clone)"));
            // Both missile counts stay at the apache's 8.
            Assert.Equal(8, Create_missile.helfire_number);
            Assert.Equal(8, Create_missile_artillery.helfire_number);
        }

        [Fact]
        public void NoLaunchWithoutALock()
        {
            Level("apache");
            var flir = Cameras();
            var lockButton = Lock(flir);
            var launcher = Hellfire();
            var artillery = Artillery();
            // A 10 m house 100 m ahead on the camera's +z line blocks the view, while the tank
            // stands 50 m to the side at 300 m.
            var house = Make("house", typeof(Collider));
            house.transform.position = new Vector3(0f, 0f, 100f);
            house.transform.localScale = new Vector3(10f, 10f, 10f);
            Target("tank", new Vector3(50f, 0f, 300f));
            Flir_script.inThird = false; Flir_script.inFlir = true;
            Engine.Run(5);

            launcher.HellfireStart();
            artillery.Hellfire_Artilery();
            // Pressed while the camera faces the house, the lock fails, and tempLocked stays false
            // as well.
            lockButton.TargetLock();
            Engine.Run(5);
            Assert.False(target_helfires.locked);
            Assert.False(target_helfires.tempLocked);
            // Turning onto the tank afterwards does not lock it without another press.
            flir.transform.LookAt(new Vector3(50f, 0f, 300f));
            Engine.Run(5);
            Assert.False(target_helfires.locked);
            launcher.HellfireStart();
            artillery.Hellfire_Artilery();
            Engine.Step();

            Assert.Null(GameObject.Find("missile(Clone)"));
            Assert.Null(GameObject.Find("missile_artillery(Clone)"));
            Assert.Equal(8, Create_missile.helfire_number);
            Assert.Equal(8, Create_missile_artillery.helfire_number);
            // target_lock still showing means the button stayed in its unlocked state.
            Assert.True(lockButton.target_lock.activeSelf);
        }

        [Theory]
        [InlineData("flir", true, "box_flir")]
        [InlineData("cockpit", true, "box_cockpit")]
        [InlineData("third", false, null)]
        public void TargetLockHoldsInFlirAndCockpitViews(string view, bool locks, string box)
        {
            Level("apache");
            var flir = Cameras();
            var lockButton = Lock(flir);
            var cross = Make("cross_active", typeof(Image), typeof(cross_active)).GetComponent<Image>();
            Target("tank", new Vector3(0f, 0f, 300f));
            // Exactly one of the three view flags is set for each row.
            Flir_script.inThird = view == "third"; Flir_script.inFlir = view == "flir"; Flir_script.inCockpit = view == "cockpit";
            Engine.Run(5);
            // The cross_active image shows only in FLIR and cockpit views, not in third-person.
            Assert.Equal(locks, cross.enabled);

            lockButton.TargetLock();
            Engine.Run(2);

            Assert.Equal(locks, target_helfires.locked);
            Assert.Equal(locks, lockButton.target_unlock.activeSelf);
            // In third-person box is null and no lock box is drawn.
            Assert.Equal(locks, Drawn("DrawTexture target_helfires " + box));
            // A second press toggles the lock off in every view.
            lockButton.TargetLock();
            Engine.Step();
            Assert.False(target_helfires.locked);
        }

        [Theory]
        [InlineData("target1")]
        [InlineData("target2")]
        [InlineData("target3")]
        public void LaserMarksTheTargetUnderTheCrosshair(string name)
        {
            Level("apache");
            // FLIR is set before the builders, so the scripts wake in that view.
            Flir_script.inThird = false; Flir_script.inFlir = true;
            var flir = Cameras();
            var lockButton = Lock(flir, laserOnly: true);
            var cross = Make("cross_active", typeof(Image), typeof(cross_active)).GetComponent<Image>();
            var target = Target(name, new Vector3(0f, 0f, 200f));
            Add<target_laser_mark>("laser_mark", m =>
            {
                m.Laser_only = true; m.FlirCamera = flir; m.cTexture = new Texture2D(1, 1) { name = "laser_box" };
                // Only one of the three target slots is filled, so only that slot's marked flag
                // may rise.
                if (name == "target1") m.targetPos1 = target.transform;
                if (name == "target2") m.targetPos2 = target.transform;
                if (name == "target3") m.targetPos3 = target.transform;
            });
            Engine.Run(5);
            Assert.True(cross.enabled);
            // Nothing is drawn before the target is marked.
            Assert.False(Drawn("DrawTexture laser_mark laser_box"));

            lockButton.TargetLockLaseerOnly();
            Engine.Step();

            Assert.Equal(new[] { name == "target1", name == "target2", name == "target3" },
                new[] { GUI_target_switch.target1_marked, GUI_target_switch.target2_marked, GUI_target_switch.target3_marked });
            Assert.True(Drawn("DrawTexture laser_mark laser_box"));
        }

        [Fact]
        public void ArtilleryFallsFromAboveTheLockedTargetAndDestroysIt()
        {
            Level("apache");
            var flir = Cameras();
            Lock(flir);
            var artillery = Artillery();
            // The tank stands 800 m straight ahead.
            var target = Target("tank", new Vector3(0f, 0f, 800f));
            Flir_script.inThird = false; Flir_script.inFlir = true;
            target_helfires.tempLocked = true;
            Engine.Run(5);
            Assert.True(target_helfires.locked);

            artillery.Hellfire_Artilery();
            Engine.Step();
            // The round is read one step after launch, before Homing_artillery has moved it far.
            Vector3 start = GameObject.Find("missile_artillery(Clone)").transform.position;
            Engine.Run(600);

            // The round starts 2400 to 2500 m up, within 10 m of the tank's z of 800, so it falls
            // from above the locked target.
            Assert.InRange(start.y, 2400f, 2500f);
            Assert.InRange(start.z, 790f, 810f);
            // One round is used from the apache's 8.
            Assert.Equal(7, Create_missile_artillery.helfire_number);
            Assert.True(target == null);
            Assert.Equal(1, Count("artillery_explosion(Clone)"));
        }
    }
}
