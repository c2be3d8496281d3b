/*
 * Checks the helicopter's map, radar, landing gear, ramp, sound and surroundings scripts by
 * building small scenes, stepping Engine and asserting on components, static flags and
 * RenderSettings. Most tests first reset the static view, pause or crash flags they rely on,
 * because statics such as Flir_script.inThird and Pause_script.pauseValue outlive a single test.
 * Flying builds the ground and a kinematic helicopter with its dashboard gauges, and Gear builds a
 * landing-gear button whose sprites are set before it wakes. Several tests load a level by name
 * first, because the night, FLIR and ambient scripts pick their colours from it.
 */
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class WorldTests : Host
    {
        // ---- One test a job: J22 (map button, radar blip), J23, J24, J25 ----

        [Fact]
        public void MapButtonShowsTheMinimapThatFollowsTheHelicopter()
        {
            // The map is expected to work in third-person and while unpaused.
            Flir_script.inThird = true; Flir_script.inFlir = false; Pause_script.pauseValue = false;
            var heli = Make("player_Helicopter");
            heli.transform.position = new Vector3(100f, 50f, 200f);
            // A 90° heading lets the follow camera's yaw be checked.
            heli.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            var minimap = Make("minimap", typeof(Camera), typeof(Map_camera_follow));
            minimap.GetComponent<Camera>().orthographicSize = 1500f;
            minimap.transform.position = new Vector3(0f, 800f, 0f);
            Make("Map", typeof(Map_script));
            var icon = Make("Map_icon", typeof(Image), typeof(Map_Icon)).GetComponent<Map_Icon>();
            var arrow = Make("Sipka", typeof(Renderer), typeof(Sipka));
            Engine.Step();
            // The minimap camera stays off until the button is pressed.
            Assert.False(minimap.activeSelf);

            icon.Map_BTN();
            Engine.Run(2);
            Assert.True(minimap.activeSelf);
            Assert.True(arrow.GetComponent<Renderer>().enabled);
            // The minimap keeps its 800 m height and moves over the helicopter's x and z, giving
            // (100, 800, 200), and takes its 90° yaw.
            Assert.Equal(new Vector3(100f, 800f, 200f), minimap.transform.position);
            Assert.Equal(90f, minimap.transform.eulerAngles.y, 2);
            // The Sipka arrow sits at the helicopter's x and z at y 0.
            Assert.Equal(new Vector3(100f, 0f, 200f), arrow.transform.position);

            // A second press hides the minimap again.
            icon.Map_BTN();
            Engine.Step();
            Assert.False(minimap.activeSelf);
        }

        [Fact]
        public void RadarDrawsABlipForATaggedObjectInRange()
        {
            var heli = Make("player_Helicopter");
            heli.tag = "Player";
            heli.transform.position = new Vector3(0f, 50f, 0f);
            // The tank is 100 m from the helicopter and the truck 5000 m.
            var near = Make("tank"); near.tag = "Enemy"; near.transform.position = new Vector3(100f, 50f, 0f);
            var far = Make("truck"); far.tag = "Enemy"; far.transform.position = new Vector3(5000f, 50f, 0f);
            var radar = Make("Radar").AddComponent<Radar>();
            radar.radarType = Radar.RadarTypes.Textured;
            radar.radarTexture = new Texture2D(8, 8) { name = "radar_bg" };
            radar.radarCenterTag = "Player";
            radar.radarBlip1Active = true;
            radar.radarBlip1Tag = "Enemy";
            Engine.Step();
            Assert.True(Drawn("DrawTexture Radar radar_bg"));
            // Exactly one blip line means the tank is drawn and the truck is left out of range.
            Assert.Single(Engine.Shown, l => l.StartsWith("DrawTexture Radar  at "));
        }

        [Fact]
        public void GearButtonRaisesAndLowersTheGearInFlight()
        {
            Flir_script.inFlir = false;
            PlayerPrefs.SetString("vehicle", "v22");
            // The v22 flies 10 m above the ground, high enough for the gear to move.
            Flying(10f);
            var body = Make("body", typeof(Animator)).GetComponent<Animator>();
            var gear = Gear();
            Engine.Step();
            // The gear starts down, showing gear_on.
            Assert.Equal("gear_on", Sprite(gear));

            gear.GearBTN();
            Engine.Step();
            // Raising sets gearUp on body's Animator and clears gearDown and gearIsOn.
            Assert.True(body.GetBool("gearUp"));
            Assert.False(body.GetBool("gearDown"));
            Assert.False(LandingGear.gearIsOn);
            Assert.Equal("gear_off", Sprite(gear));

            gear.GearBTN();
            Engine.Step();
            Assert.False(body.GetBool("gearUp"));
            Assert.True(body.GetBool("gearDown"));
            Assert.True(LandingGear.gearIsOn);
            Assert.Equal("gear_on", Sprite(gear));
        }

        [Fact]
        public void MenuMusicIsKeptAcrossLevelsUntilAFlightStarts()
        {
            simulation_btn.flySimulation = false; ControlsInfo.flyTutorial = false;
            // The hook builds the menu objects only for Main_menu and missions, so the level
            // Mission_Start loads gets none of them.
            Engine.LevelLoaded = level =>
            {
                if (level != "Main_menu" && level != "missions") return;
                Make("variables_reset", typeof(variables_reset));
                Make("music", typeof(AudioSource), typeof(music));
                Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
                if (level == "missions") Make("Start_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            };
            Application.LoadLevel("Main_menu");
            Engine.Step();
            var menuMusic = GameObject.Find("music");
            // Campaign must take the game to the missions level.
            Make("Missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn)).GetComponent<missions_btn>().Campaign();
            StepUntilLoaded("missions");
            Engine.Run(2);
            // A UnityEngine.Object counts as false once destroyed, so true here means the
            // Main_menu music object survived the load. It is also the instance music keeps, not
            // the missions level's own copy.
            Assert.True(menuMusic);
            Assert.Same(menuMusic, music.GetInstance().gameObject);

            PlayerPrefs.SetString("mission", "3");
            // Starting mission 3 must remove the kept music.
            GameObject.Find("Start_btn").GetComponent<simulation_btn>().Mission_Start();
            Engine.Run(2);
            Assert.Null(GameObject.Find("music"));
        }

        [Fact]
        public void GoingUnderWaterSetsTheFogSpawnsBubblesAndLosesTheGlass()
        {
            PlayerPrefs.SetInt("water_land", 1);
            // This fog density must stay until the helicopter is under water.
            RenderSettings.fogDensity = 0.002f;
            var water = Make("water", typeof(Collider), typeof(more_collider));
            water.transform.localScale = new Vector3(100f, 1f, 100f);
            // The water plane's top is at y 0, and the helicopter starts 3 m above it.
            water.transform.position = new Vector3(0f, -0.5f, 0f);
            var cam = Make("main_Camera", typeof(Camera));
            var bubble = Make("bubble", typeof(Renderer), typeof(AQUAS_BubbleBehaviour));
            var heli = Make("player_Helicopter", typeof(Collider), typeof(Rigidbody));
            heli.transform.position = new Vector3(0f, 3f, 0f);
            var under = heli.AddComponent<AudioSource>();
            var script = heli.AddComponent<Underwater_script>();
            // These fog values are the ones expected once the helicopter is under.
            script.fogDensity = 0.1f;
            script.fogColor = Color.blue;
            script.gameObjects.bubble = bubble;
            script.gameObjects.waterPlanes.Add(water);
            Child(heli, "glass", typeof(Glass_destroy));
            Engine.Run(10);
            Assert.False(more_collider.underwater);
            Assert.NotNull(GameObject.Find("glass"));
            Assert.Equal(0.002f, RenderSettings.fogDensity);

            // The helicopter is stepped until it has fallen under, for at most 100 steps, so the
            // test cannot loop forever.
            for (int i = 0; i < 100 && !more_collider.underwater; i++) Engine.Step();
            Assert.True(more_collider.underwater);
            // The dive starts with a burst of bubbles, about one a frame, before the slower long-dive ones.
            Engine.Run(20);
            Assert.True(Engine.Shown.FindAll(s => s == "Renderer bubble(Clone)").Count >= 10);
            // Going under destroys the helicopter's glass child.
            Assert.Null(GameObject.Find("glass"));
            Assert.Equal(0.1f, RenderSettings.fogDensity);
            Assert.Equal(Color.blue, RenderSettings.fogColor);
            Assert.True(under.isPlaying);
            var spawned = GameObject.Find("bubble(Clone)");
            Assert.NotNull(spawned);
            var b = spawned.GetComponent<AQUAS_BubbleBehaviour>();
            Assert.Same(cam, b.mainCamera);
            // Each bubble gets the main camera and, as its water level, the water plane's y of
            // -0.5.
            Assert.Equal(-0.5f, b.waterLevel);
            Assert.InRange(b.averageUpdrift, 0.75f, 5.25f);
        }

        // ---- J22 rules: minimap zoom and visibility, Radar_new ----

        [Fact]
        public void MinimapZoomStepsBy500Within500To3000AndItsButtonsShowOnlyWithTheMap()
        {
            Flir_script.inThird = true; Flir_script.inFlir = false; Pause_script.pauseValue = false;
            var cam = Make("minimap", typeof(Camera)).GetComponent<Camera>();
            Make("Map", typeof(Map_script));
            var zoomIn = Make("zoom_in", typeof(Image), typeof(map_zoom_in)).GetComponent<map_zoom_in>();
            var zoomOut = Make("zoom_out", typeof(Image), typeof(map_zoom_out)).GetComponent<map_zoom_out>();
            Engine.Step();
            // The zoom buttons stay hidden until the map is shown.
            Assert.False(zoomIn.GetComponent<Image>().enabled);
            Map_script.showMap = true;
            Engine.Step();
            Assert.True(zoomIn.GetComponent<Image>().enabled);
            Assert.True(zoomOut.GetComponent<Image>().enabled);

            cam.orthographicSize = 1000f;
            // Zoom steps by 500: 1000 becomes 500, and a further zoom in stays at the 500 floor.
            zoomIn.Map_ZoomIn(); Assert.Equal(500f, cam.orthographicSize);
            zoomIn.Map_ZoomIn(); Assert.Equal(500f, cam.orthographicSize);
            cam.orthographicSize = 2500f;
            // Zooming out from 2500 gives 3000, and a further zoom out stays at the 3000 ceiling.
            zoomOut.MapZoomOut(); Assert.Equal(3000f, cam.orthographicSize);
            zoomOut.MapZoomOut(); Assert.Equal(3000f, cam.orthographicSize);

            // Pausing hides the minimap camera and the zoom buttons, and so does switching to the
            // cockpit view.
            Pause_script.pauseValue = true;
            Engine.Step();
            Assert.False(cam.gameObject.activeSelf);
            Assert.False(zoomOut.GetComponent<Image>().enabled);
            Pause_script.pauseValue = false;
            Flir_script.inThird = false; Flir_script.inCockpit = true;
            Engine.Step();
            Assert.False(cam.gameObject.activeSelf);
            Assert.False(zoomIn.GetComponent<Image>().enabled);
        }

        [Theory]
        [InlineData(150f, true)]   // within maxDist
        [InlineData(250f, false)]  // beyond maxDist
        public void RadarNewDrawsTaggedObjectsWithinItsRange(float z, bool drawn)
        {
            // timeScale is set back to 1 in case a pause left it at 0.
            Time.timeScale = 1f;
            var heli = Make("player_Helicopter");
            var target = Make("tank"); target.tag = "Enemy"; target.transform.position = new Vector3(0f, 0f, z);
            var flir = Make("Flir_camera");
            var radar = Make("Radar_new").AddComponent<Radar_new>();
            radar.Flir_camera = flir;
            radar.centerObject = heli.transform;
            radar.radarBG = new Texture2D(4, 4) { name = "radar_bg" };
            // A single entry draws "Enemy"-tagged objects with the enemy_blip texture.
            radar.RadaObjects = new[] { new Radar_new.RComp { TagName = "Enemy", OnRadar = new Texture2D(1, 1) { name = "enemy_blip" } } };
            Engine.Step();
            // After a step the FLIR camera object is expected to be inactive, and only then is the
            // radar drawn.
            Assert.False(flir.activeSelf);
            Assert.True(Drawn("DrawTexture Radar_new radar_bg"));
            // Per the rows, a tank 150 m ahead is drawn and one 250 m ahead is not.
            Assert.Equal(drawn, Drawn("DrawTexture Radar_new enemy_blip"));

            // Turning the FLIR object back on stops the background from being drawn.
            flir.SetActive(true);
            Engine.Step();
            Assert.False(Drawn("DrawTexture Radar_new radar_bg"));
        }

        // ---- J23 rules: gear height limit, legacy gear animation, ramp, gun pod ----

        [Fact]
        public void GearStaysAsItIsAtOrBelow1mButTheButtonStillClicks()
        {
            Flir_script.inFlir = false;
            PlayerPrefs.SetString("vehicle", "ka50");
            // 0.5 m is at or below the 1 m limit.
            var heli = Flying(0.5f);
            var anim = heli.AddComponent<Animator>();
            var gear = Gear();
            Engine.Step();
            // Checked with no step in between: the click sound plays at once, but the gear stays
            // down and gearUp is never set.
            gear.GearBTN();
            Assert.True(gear.GetComponent<AudioSource>().isPlaying);
            Assert.True(LandingGear.gearIsOn);
            Assert.False(anim.GetBool("gearUp"));

            Flir_script.inFlir = true;
            Engine.Step();
            // In FLIR the gear button's Image is hidden.
            Assert.False(gear.GetComponent<Image>().enabled);
        }

        [Fact]
        public void GearButtonStartsTheLegacyGearAnimation()
        {
            Flir_script.inFlir = false;
            PlayerPrefs.SetString("vehicle", "stealthhawk");
            Flying(10f);
            Make("body", typeof(Animator));
            var wheels = Make("wheels", typeof(Animation));
            // wheels uses an old-style Animation. zasunuti is the clip expected when raising and
            // vysunuti when lowering, each with its own sound.
            var anim = wheels.AddComponent<gear_animation>();
            anim.sound_GearUp = Make("up", typeof(AudioSource)).GetComponent<AudioSource>();
            anim.sound_GearDown = Make("down", typeof(AudioSource)).GetComponent<AudioSource>();
            var gear = Gear();
            Engine.Step();
            Assert.False(wheels.GetComponent<Animation>().isPlaying);

            gear.GearBTN();
            Engine.Step();
            Assert.True(wheels.GetComponent<Animation>().isPlaying);
            Assert.Contains("Animation wheels zasunuti", Engine.Shown);
            Assert.True(anim.sound_GearUp.isPlaying);
            Assert.False(anim.sound_GearDown.isPlaying);
            gear.GearBTN();
            Engine.Step();
            Assert.Contains("Animation wheels vysunuti", Engine.Shown);
            Assert.True(anim.sound_GearDown.isPlaying);
        }

        [Theory]
        [InlineData("chinook", "player_Helicopter", false)]
        [InlineData("v22", "Ramp", false)]
        [InlineData("v22", "Ramp", true)]
        public void RampButtonOpensAndClosesTheRamp(string vehicle, string animated, bool v22Button)
        {
            Flir_script.inFlir = false;
            PlayerPrefs.SetString("vehicle", vehicle);
            // The chinook's ramp is animated on the helicopter itself, and the v22's on a separate
            // Ramp object.
            var anim = Make(animated, typeof(Animator)).GetComponent<Animator>();
            var go = new GameObject("Ramp_btn");
            go.AddComponent<Image>(); go.AddComponent<AudioSource>();
            go.SetActive(false);
            MonoBehaviour ramp = v22Button ? go.AddComponent<gate_v22>() : go.AddComponent<GearHatch>();
            go.SetActive(true);
            // gate_v22 and GearHatch keep separate statics, so the flag read follows the button in
            // use.
            System.Func<bool> down = () => v22Button ? gate_v22.gearIsOn : GearHatch.gearIsOn;
            System.Action press = () => { if (v22Button) ((gate_v22)ramp).Ramp_BTN(); else ((GearHatch)ramp).Ramp_BTN(); };
            // The ramp starts down.
            Assert.True(down());

            // Presses act at once, with no step in between.
            press();
            Assert.True(anim.GetBool("gateUp"));
            Assert.False(anim.GetBool("gateDown"));
            Assert.False(down());
            press();
            Assert.False(anim.GetBool("gateUp"));
            Assert.True(anim.GetBool("gateDown"));
            Assert.True(down());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RampButtonIsRemovedForAHelicopterWithoutARamp(bool v22Button)
        {
            PlayerPrefs.SetString("vehicle", "apache");
            var go = Make("Ramp_btn", typeof(Image), typeof(AudioSource));
            if (v22Button) go.AddComponent<gate_v22>(); else go.AddComponent<GearHatch>();
            // On the apache one step is enough for the button to remove its own object.
            Engine.Step();
            Assert.Null(GameObject.Find("Ramp_btn"));
        }

        [Fact]
        public void GunPodLowersAbove5mAndRisesBelow()
        {
            var heli = Flying(10f);
            var pod = new GameObject("gau17");
            pod.SetActive(false);
            var anim = pod.AddComponent<Animator>();
            // The Animator is handed over while the pod is inactive, so LandingGauge has it when
            // it wakes.
            pod.AddComponent<LandingGauge>().anim = anim;
            pod.SetActive(true);
            Assert.False(anim.GetBool("gau17_down"));
            Engine.Step();
            Assert.True(anim.GetBool("gau17_down"));
            // Flying puts the helicopter at height + 1, so y 4 means 3 m, below the 5 m line, and
            // the pod rises.
            heli.transform.position = new Vector3(0f, 4f, 0f);
            Engine.Run(2);
            Assert.False(anim.GetBool("gau17_down"));
        }

        // ---- J24 rules: chatter, battle sound, pause, gear touchdown ----

        [Fact]
        public void RadioChatterIsQuietInThirdPersonAndChangesClipLater()
        {
            var source = Make("chatter", typeof(AudioSource)).GetComponent<AudioSource>();
            var chatter = source.gameObject.AddComponent<chatter_1>();
            chatter.clip1 = new AudioClip { name = "radio1", length = 10f };
            chatter.clip2 = new AudioClip { name = "radio2", length = 10f };
            source.clip = chatter.clip1;
            Flir_script.inThird = true;
            Engine.Step();
            // Chatter is silent in third-person and plays at 0.252 in other views.
            Assert.Equal(0f, source.volume);
            Flir_script.inThird = false;
            Engine.Step();
            Assert.Equal(0.252f, source.volume);

            // After 195 steps of 1, the clip has changed to radio2 and is playing.
            Engine.Run(195, 1f);
            Assert.Equal("radio2", source.clip.name);
            Assert.True(source.isPlaying);
        }

        [Fact]
        public void SecondChatterStartsWhenTheFirstClipEnds()
        {
            var first = Make("chatter1", typeof(AudioSource)).GetComponent<AudioSource>();
            first.clip = new AudioClip { length = 5f };
            var second = Make("chatter2", typeof(AudioSource), typeof(chatter_2));
            second.GetComponent<chatter_2>().audio1 = first;
            // With the first clip 5 s long, the second source is silent after 4 steps of 1 and
            // playing after 6.
            Engine.Run(4, 1f);
            Assert.False(second.GetComponent<AudioSource>().isPlaying);
            Engine.Run(2, 1f);
            Assert.True(second.GetComponent<AudioSource>().isPlaying);
        }

        [Theory]
        [InlineData("Friendly", true)]
        [InlineData("Enemy", false)]
        public void BattleSoundPlaysWhenFriendliesEnter(string tag, bool plays)
        {
            var zone = Make("war_zone", typeof(AudioSource), typeof(Collider), typeof(war_sound));
            zone.GetComponent<Collider>().isTrigger = true;
            zone.transform.localScale = new Vector3(10f, 10f, 10f);
            var troop = Make("marine", typeof(Collider), typeof(Rigidbody));
            troop.tag = tag;
            troop.GetComponent<Rigidbody>().useGravity = false;
            // The troop starts 20 m out, beyond the 10 m trigger, then moves to its centre; only
            // the Friendly tag starts the sound.
            troop.transform.position = new Vector3(20f, 0f, 0f);
            Engine.Step();
            Assert.False(zone.GetComponent<AudioSource>().isPlaying);
            troop.transform.position = Vector3.zero;
            Engine.Step();
            Assert.Equal(plays, zone.GetComponent<AudioSource>().isPlaying);
        }

        [Fact]
        public void RotorSoundResumesWhereItWasAfterAPause()
        {
            var rotor = Make("rotor_sound", typeof(AudioSource)).GetComponent<AudioSource>();
            Make("Sound", typeof(SoundScript)).GetComponent<SoundScript>().helicopterSound = rotor;
            rotor.Play();
            rotor.time = 12.5f;
            Engine.Pause(true);
            // Stopping and rewinding the source during the pause shows that SoundScript restores
            // the saved 12.5 s itself rather than the source keeping it.
            rotor.Stop(); rotor.time = 0f;
            Engine.Pause(false);
            Assert.True(rotor.isPlaying);
            Assert.Equal(12.5f, rotor.time);
        }

        [Theory]
        [InlineData(-5f, true)]
        [InlineData(-1f, false)]
        public void GearSoundPlaysOnlyOnAFirmTouchdown(float speed, bool plays)
        {
            Make("ground", typeof(Collider)).transform.position = new Vector3(0f, -0.5f, 0f);
            var gear = Make("gear", typeof(Collider), typeof(Rigidbody), typeof(AudioSource), typeof(Gear_sound));
            gear.GetComponent<Gear_sound>().gearSoundSrc = gear.GetComponent<AudioSource>();
            gear.GetComponent<Rigidbody>().useGravity = false;
            gear.GetComponent<Rigidbody>().velocity = new Vector3(0f, speed, 0f);
            // The gear starts at y 0.55 over ground whose top is at y 0 and moves down at the
            // row's speed.
            gear.transform.position = new Vector3(0f, 0.55f, 0f);
            Engine.Run(10);
            // Landing at 5 m/s plays the sound; landing at 1 m/s does not.
            Assert.Equal(plays, gear.GetComponent<AudioSource>().isPlaying);
        }

        // ---- J25 rules: water, spray, dust, smoke, night and FLIR textures, terrain detail ----

        [Fact]
        public void WaterShownFollowsTheView()
        {
            var smart = Make("SmartWater");
            var flirWater = Make("FlirWater");
            var sw = Make("water_switch").AddComponent<water_switch>();
            sw.SmartWater = smart; sw.FlirWater = flirWater;
            Flir_script.inFlir = false;
            Engine.Step();
            // Outside FLIR only SmartWater is active, and in FLIR only FlirWater.
            Assert.True(smart.activeSelf); Assert.False(flirWater.activeSelf);
            Flir_script.inFlir = true;
            Engine.Step();
            Assert.False(smart.activeSelf); Assert.True(flirWater.activeSelf);
        }

        [Fact]
        public void RiverSprayComesWithTheTurningRotorAndGoesWhenTheHelicopterLeaves()
        {
            helicopter_script.rotor_Velocity = 1f;
            var spray = Make("waterEffect");
            // The spray prefab is kept far below so it cannot be taken for a clone near the river.
            spray.transform.position = new Vector3(0f, -100f, 0f);
            var river = Make("River02", typeof(Collider));
            river.GetComponent<Collider>().isTrigger = true;
            river.transform.localScale = new Vector3(20f, 1f, 20f);
            var heli = Make("player_Helicopter", typeof(Collider), typeof(Rigidbody));
            heli.GetComponent<Rigidbody>().useGravity = false;
            heli.AddComponent<waterEffect_script>().waterEffect = spray;
            // The helicopter starts 50 m away, outside the 20 m river trigger, and then moves into
            // it.
            heli.transform.position = new Vector3(0f, 0f, 50f);
            Engine.Step();
            heli.transform.position = Vector3.zero;
            Engine.Step();
            Assert.NotNull(GameObject.Find("waterEffect(Clone)"));

            heli.transform.position = new Vector3(0f, 0f, 50f);
            Engine.Step();
            Assert.Null(GameObject.Find("waterEffect(Clone)"));
            // Only the clone is removed; the spray prefab itself survives.
            Assert.True(spray);

            // At rotor 0.2 no spray appears, even inside the river.
            helicopter_script.rotor_Velocity = 0.2f;
            heli.transform.position = Vector3.zero;
            Engine.Step();
            Assert.Null(GameObject.Find("waterEffect(Clone)"));
        }

        [Theory]
        [InlineData(5f, true, 0.5f, true)]
        [InlineData(15f, true, 0.5f, false)]   // too high
        [InlineData(5f, false, 0.5f, false)]   // cockpit view
        [InlineData(5f, true, 0.1f, false)]    // rotor too slow
        public void DustRisesUnderALowHelicopterWithTheRotorTurning(float height, bool third, float rotor, bool dust)
        {
            // Sand_Effect.bez_nakladu is set true in every row, and crash and pause are cleared.
            helicopter_script.crashedHelicopter = false; Pause_script.pauseValue = false; Sand_Effect.bez_nakladu = true;
            Flir_script.inThird = third;
            helicopter_script.rotor_Velocity = rotor;
            Make("sand_prefab").transform.position = new Vector3(0f, -100f, 0f);
            var ground = Make("ground", typeof(Collider));
            ground.transform.localScale = new Vector3(100f, 1f, 100f);
            ground.transform.position = new Vector3(0f, -0.5f, 0f);
            var heli = Make("player_Helicopter");
            // Flying's height + 1 convention is used: the 5 m rows put the helicopter at y 6 over
            // a ground top at y 0.
            heli.transform.position = new Vector3(0f, height + 1f, 0f);
            heli.AddComponent<Sand_Effect>().sandEffect = GameObject.Find("sand_prefab");
            Engine.Step();
            var cloud = GameObject.Find("sand_prefab(Clone)");
            Assert.Equal(dust, cloud != null);
            // The cloud goes to the ground point straight below the helicopter, here the origin.
            if (dust) Assert.Equal(Vector3.zero, cloud.transform.position);
        }

        [Fact]
        public void RotorDustAndSmokeEmitAsLongAsTheirRulesSay()
        {
            var heli = Flying(2f);
            helicopter_script.rotor_Velocity = 0.5f;
            var dust = Make("kour", typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
            var kv = new GameObject("kour_vrtule");
            kv.SetActive(false);
            kv.AddComponent<Kour_vrtule>().kour = dust;
            // Each script gets its emitter while its object is inactive, so the emitter is set
            // before the script wakes.
            kv.SetActive(true);
            var smoke = Make("smoke", typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
            smoke.emit = false;
            var ks = new GameObject("kour_script");
            ks.SetActive(false);
            ks.AddComponent<Kour_script>().kour = smoke;
            ks.SetActive(true);
            Assert.False(dust.emit);
            // The smoke was switched off before its script woke, so emitting now shows that
            // Kour_script turned it on.
            Assert.True(smoke.emit);
            Engine.Run(2);
            Assert.True(dust.emit);
            helicopter_script.rotor_Velocity = 0f;
            Engine.Step();
            // The rotor dust needs a turning rotor: at rotor 0 it stops.
            Assert.False(dust.emit);

            // The smoke still emits after 79 steps of 1 and is off after 81.
            Engine.Run(79, 1f);
            Assert.True(smoke.emit);
            Engine.Run(2, 1f);
            Assert.False(smoke.emit);
        }

        [Theory]
        [InlineData("Level_9_apache", false, false, false, "game", 0.6f)]
        [InlineData("mission13", false, false, false, "game", 0.2f)]
        [InlineData("Level_9_apache", true, false, false, "white", 1f)]
        [InlineData("mission13", true, false, false, "white", 2f)]
        [InlineData("Level_9_apache", true, true, false, "white", 0.1f)]
        [InlineData("Level_9_apache", true, false, true, "game", 0.6f)]
        public void ModelTextureFollowsTheFlirModeAndTheNight(string level, bool flir, bool bhot, bool dtv, string texture, float shade)
        {
            // The level is loaded first because the shade depends on it: 0.6 in Level_9_apache and
            // 0.2 in mission13.
            Application.LoadLevel(level);
            Engine.Step();
            PlayerPrefs.SetString("vehicle", "apache");
            Flir_script.inFlir = false; DTV_script.dtvOn = false;
            var bhotGo = Make("FLIR_BHOT");
            Make("FLIR_WHOT");
            var model = new GameObject("tank");
            model.SetActive(false);
            model.AddComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "game" } };
            var tc = model.AddComponent<Texture_change>();
            tc.whiteTex = new Texture2D(1, 1) { name = "white" };
            model.SetActive(true);
            // The black-hot object starts inactive and is turned on only for the black-hot row.
            bhotGo.SetActive(false);
            Engine.Step();
            Flir_script.inFlir = flir;
            Engine.Step();
            bhotGo.SetActive(bhot);
            DTV_script.dtvOn = dtv;
            Engine.Step();
            var m = model.GetComponent<Renderer>().material;
            Assert.Equal(texture, m.mainTexture.name);
            // In FLIR the white texture is used, with red 1 in the day level and 2 in mission13.
            // Black-hot gives 0.1, and DTV keeps the game texture at the day shade.
            Assert.Equal(shade, m.color.r, 3);
        }

        [Theory]
        [InlineData("Level_9_stealthhawk", false, false)]
        [InlineData("Level_9_stealthhawk", true, true)]
        [InlineData("mission27", false, true)]
        public void NightVisionTintsTheAmbientGreen(string level, bool cockpit, bool green)
        {
            Application.LoadLevel(level);
            Engine.Step();
            helicopter_script.crashedHelicopter = false;
            Flir_script.inCockpit = cockpit;
            RenderSettings.skybox = new Material();
            Make("ambient", typeof(Texture_change_ambient));
            // The ambient light is 0.13 grey as soon as the script exists.
            Assert.Equal(new Color(0.13f, 0.13f, 0.13f, 1f), RenderSettings.ambientLight);
            Engine.Run(300);
            Assert.Equal(green, RenderSettings.ambientLight.g > 0.9f);
            // Green night vision comes in the cockpit on Level_9_stealthhawk and in any view on
            // mission27, and the skybox tint follows it.
            Assert.Equal(green ? new Color(0.1f, 0.6f, 0f, 1f) : new Color(0.5f, 0.5f, 0.5f, 1f), RenderSettings.skybox.GetColor("_Tint"));
        }

        [Theory]
        [InlineData("mission13", true, true)]
        [InlineData("mission13", false, false)]
        [InlineData("Level_9_apache", true, false)]
        public void NightRoadsAndParticlesTurnGreenInTheCockpit(string level, bool cockpit, bool green)
        {
            Application.LoadLevel(level);
            Engine.Step();
            var night = Color.gray;
            var nightGreen = new Color(0.1f, 0.6f, 0f, 1f);
            var model = new GameObject("house");
            model.SetActive(false);
            model.AddComponent<Renderer>().material = new Material();
            model.AddComponent<Texture_change>();
            model.SetActive(true);
            var road = Make("road", typeof(Renderer));
            road.GetComponent<Renderer>().material = new Material();
            // The road's colour is under "Color" and the fire's under "_TintColor"; both turn
            // green only in the cockpit on mission13.
            road.GetComponent<Renderer>().material.SetColor("Color", night);
            road.AddComponent<_GreenColorTex_Road>();
            var fire = Make("fire", typeof(ParticleRenderer));
            fire.GetComponent<ParticleRenderer>().material = new Material();
            fire.GetComponent<ParticleRenderer>().material.SetColor("_TintColor", night);
            fire.AddComponent<_GreenColorTex>();
            Flir_script.inCockpit = cockpit;
            Engine.Run(2);
            Assert.Equal(green ? nightGreen : night, road.GetComponent<Renderer>().material.GetColor("Color"));
            Assert.Equal(green ? nightGreen : night, fire.GetComponent<ParticleRenderer>().material.GetColor("_TintColor"));
        }

        [Fact]
        public void AmbientResetHoldsTheDayAmbient()
        {
            Make("ambient", typeof(ambient_reset));
            RenderSettings.ambientLight = Color.green;
            Engine.Step();
            // After a step the ambient is back to 0.15 grey, whatever it was set to.
            Assert.Equal(new Color(0.15f, 0.15f, 0.15f, 1f), RenderSettings.ambientLight);
        }

        [Theory]
        [InlineData(80f, 0f, 0f, true)]      // above the tile
        [InlineData(20f, -500f, 0f, true)]   // the tile ahead, nearer than 1000
        [InlineData(20f, -500f, 180f, false)] // the tile behind, the rays meet other ground
        public void TerrainDetailShowsNearTheHelicopter(float y, float z, float heading, bool shown)
        {
            var floor = Make("floor", typeof(Collider));
            floor.transform.localScale = new Vector3(10000f, 1f, 10000f);
            floor.transform.position = new Vector3(0f, -10f, 0f);
            // A wide floor 10 m down and walls at z -3000 and 3000 give every ray from the
            // helicopter other ground to hit.
            foreach (float end in new[] { -3000f, 3000f })
            {
                var wall = Make("wall", typeof(Collider));
                wall.transform.localScale = new Vector3(10000f, 10000f, 1f);
                wall.transform.position = new Vector3(0f, 0f, end);
            }
            // The tile is 200 × 100 × 200 at the origin, so its top is at y 50.
            var tile = Make("terrain_tile", typeof(Collider), typeof(Teren_activator));
            tile.transform.localScale = new Vector3(200f, 100f, 200f);
            for (int i = 0; i < 5; i++)
            {
                var child = new GameObject("detail" + i);
                child.transform.SetParent(tile.transform, false);
                // Children 0 and 1 start active. Children 2 to 4 start in the opposite state to
                // the one expected, so the final check shows that Teren_activator changed them.
                child.SetActive(i < 2 || !shown);
            }
            var heli = Make("player_Helicopter", typeof(Teren_raycast));
            // At y 80 the helicopter is above the tile. At z -500 with heading 0 the tile is 500
            // ahead; turned to 180, it faces the wall at -3000 instead.
            heli.transform.position = new Vector3(0f, y, z);
            heli.transform.eulerAngles = new Vector3(0f, heading, 0f);
            Engine.Run(2);
            for (int i = 2; i < 5; i++) Assert.Equal(shown, tile.transform.GetChild(i).gameObject.activeSelf);
        }

        // ---- builders ----

        /// <summary>The helicopter at a height above the ground, with the gauges that measure it.</summary>
        static GameObject Flying(float height)
        {
            helicopter_script.crashedHelicopter = false; Pause_script.pauseValue = false;
            var ground = Make("ground", typeof(Collider));
            ground.transform.localScale = new Vector3(1000f, 1f, 1000f);
            // The ground's top surface is at y 0.
            ground.transform.position = new Vector3(0f, -0.5f, 0f);
            var heli = Make("player_Helicopter", typeof(Rigidbody));
            // Kinematic, so the helicopter stays at the height it is placed.
            heli.GetComponent<Rigidbody>().isKinematic = true;
            // The helicopter is placed at height + 1 above the ground top.
            heli.transform.position = new Vector3(0f, height + 1f, 0f);
            var gauges = Make("Dashboard").AddComponent<Dashboard_Gauges_Script>();
            gauges.player_gameobject = heli;
            return heli;
        }

        static LandingGear Gear()
        {
            var go = new GameObject("GearBTN");
            go.AddComponent<Image>(); go.AddComponent<AudioSource>();
            // The button is built inactive so its sprites are set before LandingGear wakes.
            go.SetActive(false);
            var gear = go.AddComponent<LandingGear>();
            gear.gearOn = new Sprite { name = "gear_on" };
            gear.gearOff = new Sprite { name = "gear_off" };
            go.SetActive(true);
            return gear;
        }

        /// <summary>
        /// The null-conditional gives null when the Image has no sprite.
        /// </summary>
        static string Sprite(Component c) { return c.GetComponent<Image>().sprite?.name; }
    }
}
