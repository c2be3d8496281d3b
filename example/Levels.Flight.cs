// A flight level: the ground, the player helicopter with its controls, instruments, views and refuel pad, pause and game over.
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
        /// <summary>A flight level: ground, the player helicopter with its controls, instruments, views, refuel pad and the pause and game-over screens.</summary>
        static GameObject heli, bodyCollider, prefabs, mainCamera, pad;
        /// <summary>The project's layer collision matrix: the rotors (layer 8) pass through the triggers on Ignore Raycast (layer 2), pads and waypoints, and crash on anything else;
        /// the player's rounds (layer 10) pass one another.</summary>
        const int RotorLayer = 8, TriggerLayer = 2, RoundLayer = 10;

        static void Flight(string level)
        {
            Physics.IgnoreLayerCollision(RotorLayer, TriggerLayer);
            Physics.IgnoreLayerCollision(RoundLayer, RoundLayer);
            var ground = Make("Terrain", typeof(Collider));
            ground.transform.position = new Vector3(0f, -5f, 0f);
            ground.transform.localScale = new Vector3(4000f, 10f, 4000f);
            Sound(Make("warning_sound_GO", typeof(AudioSource)), "rotor_warning", 2f);
            Make("GUI_rotor", typeof(GUI_rotor));
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);

            heli = Make("player_Helicopter", typeof(Rigidbody), typeof(AudioSource), typeof(Collider));
            heli.tag = "Player";
            heli.transform.position = new Vector3(0f, 1f, 0f);
            var body = heli.GetComponent<Rigidbody>();
            body.mass = 1500f;
            body.angularDrag = 20f;
            bodyCollider = Child(heli, "Collider", typeof(Collider));
            bodyCollider.transform.localScale = new Vector3(2f, 2f, 6f);
            var rotorUp = Child(heli, "main_Rotor_Up_model", typeof(Renderer));
            var script = heli.AddComponent<helicopter_script>();
            script.main_Rotor_Up_model = rotorUp;
            script.main_Rotor_Down_model = Child(heli, "main_Rotor_Down_model");
            // The rotors that enemy fire hits, found by these names.
            Rotor("main_Rotor", "MainRotor", new Vector3(0f, 1.5f, 0f), new Vector3(10f, 0.4f, 10f));
            Rotor("rotor_down", "DownRotor", new Vector3(0f, 1.2f, -4f), new Vector3(0.4f, 1f, 1f));
            script.explosion_Prefab = Child(prefabs, "explosion");
            script.gearSmoke_prefab = Child(prefabs, "gearSmoke");
            script.low_Vrak_explosion = Child(prefabs, "low_Vrak_explosion");
            heli.AddComponent<Fuel>();

            var engine = Make("engine_button", typeof(Image), typeof(AudioSource), typeof(engine_button)).GetComponent<engine_button>();
            engine.Off_texture = new Sprite { name = "engine_off" };
            engine.On_texture = new Sprite { name = "engine_on" };
            var paka = Make("Paka_rotor", typeof(Slider), typeof(Paka_rotor));
            var collective = paka.GetComponent<Paka_rotor>();
            collective.pakaImage = Child(paka, "paka", typeof(Image));
            collective.podkladImage = Child(paka, "podklad", typeof(Image));
            collective.podkladVyplnImage = Child(paka, "podklad_vypln", typeof(Image));
            Make("GUI_tail_rotor", typeof(Image), typeof(GUI_tail_rotor)).GetComponent<GUI_tail_rotor>().rightArrow = new Sprite { name = "right" };
            Make("GUI_tail_rotor_negative", typeof(Image), typeof(GUI_tail_rotor_negative)).GetComponent<GUI_tail_rotor_negative>().leftArrow = new Sprite { name = "left" };
            var hover = Make("Hover", typeof(Image), typeof(AudioSource), typeof(Hover)).GetComponent<Hover>();
            hover.hoverOff = new Sprite { name = "hover_off" };
            hover.hoverOn = new Sprite { name = "hover_on" };

            var dash = Make("Dashboard", typeof(Dashboard_Gauges_Script)).GetComponent<Dashboard_Gauges_Script>();
            dash.player_gameobject = heli;
            dash.bingo_prefab = Child(prefabs, "bingo_prefab", typeof(GUITexture));
            dash.bingo_prefab.AddComponent<bingo_fuel>().bingo_note = new Texture2D(1, 1) { name = "bingo_note" };
            var alt = Make("Text_vyska", typeof(Text_vyska)).GetComponent<Text_vyska>();
            alt.vyskaText = Readout("ALT");
            alt.panel = alt.vyskaText.transform.parent.gameObject;
            Make("Text_rychlost", typeof(Text_rychlost)).GetComponent<Text_rychlost>().rychlostText = Readout("SPD");
            Make("Text_fuel", typeof(Text_fuel)).GetComponent<Text_fuel>().fuelText = Readout("FUEL");

            // The third-person, cockpit and FLIR cameras ride with the helicopter; Cockpit_Look turns the cockpit view by touch, MouseLook aims the FLIR by tilt.
            mainCamera = Child(heli, "main_Camera", typeof(Camera));
            mainCamera.tag = "MainCamera";
            mainCamera.transform.localPosition = new Vector3(0f, 9f, -30f);
            var cockpit = Child(heli, "Cockpit_camera", typeof(Camera), typeof(Cockpit_Look));
            // Seated inside the body, as a cockpit is: its rays (the cockpit lock's) start inside the body's box and do not meet it.
            cockpit.transform.localPosition = new Vector3(0f, 0.9f, 2f);
            var flir = Child(heli, "Flir_camera", typeof(Camera), typeof(GrayscaleEffect), typeof(Animation), typeof(MouseLook));
            flir.transform.localPosition = new Vector3(0f, -0.5f, 3f);
            var cockpitModel = Child(heli, "Cockpit_camera_model");
            Make("Camera_BTN", typeof(Image), typeof(AudioSource), typeof(Flir_script));
            FlightControls();
            FlightInstruments(cockpitModel);
            FlightViews(cockpit, flir);

            pad = Make("Refuel_pad", typeof(Collider), typeof(Refuel_Script));
            pad.layer = TriggerLayer;
            pad.GetComponent<Collider>().isTrigger = true;
            pad.transform.localScale = new Vector3(12f, 2f, 12f);
            pad.GetComponent<Refuel_Script>().body_Collider = bodyCollider;
            Make("Refuel_button", typeof(Image), typeof(AudioSource), typeof(Refuel_button_script)).GetComponent<Refuel_button_script>().refuelBtn = new Sprite { name = "refuel" };

            var gameOver = Button("GUI_GameOver", new Vector3(0.5f, 0.5f, 0f), typeof(GUI_GameOver));
            gameOver.GetComponent<GUITexture>().pixelInset = new Rect(-100f, -50f, 200f, 100f);
            gameOver.GetComponent<GUI_GameOver>().gameOverTexture = new Texture2D(200, 100) { name = "game_over" };
            Make("Pause_btn", typeof(Image));
            Make("Pause_icon", typeof(Pause_icon));
            Make("Resume", typeof(Image), typeof(Pause_script)).GetComponent<Pause_script>().guiResume = new Sprite { name = "resume" };
            // A campaign level holds mission_GO, which Quit looks up as it wakes.
            if (level.Contains("mission")) Make("mission_GO");
            Make("Quit", typeof(Image), typeof(GUI_guit)).GetComponent<GUI_guit>().guiQuit = new Sprite { name = "quit" };
            FlightCrashAndPause(level);

            FlightMapAndRadar(flir);
            FlightGear();
            FlightSound();
            FlightSurroundings(level);

            string mission = level.StartsWith("LO_") ? level.Substring(3) : level;
            MenuPartsOfFlight(level);
            if (level.Contains("Level_12_")) FlightCarrier();
            Weapons();
            if (mission.StartsWith("mission")) Mission(int.Parse(mission.Substring(7)));
        }

        /// <summary>Calibration, the V-22's mode lever and buttons, the FLIR view's zoom, day TV, hot mode and centre buttons with their labels,
        /// the collective bar, the cockpit's lever and stick, the rotor head and the rotors' blur discs.</summary>
        static void FlightControls()
        {
            var calibrate = Make("Calibrate", typeof(AudioSource), typeof(Calibrate_Script)).GetComponent<Calibrate_Script>();
            calibrate.click_sound = calibrate.GetComponent<AudioSource>();
            calibrate.calibrate_BTN = Child(calibrate.gameObject, "calibrate_BTN", typeof(Image));
            calibrate.calibrate_BTN.GetComponent<Image>().sprite = new Sprite { name = "calibrate" };
            if (PlayerPrefs.GetString("vehicle") == "v22")
            {
                var lever = Make("v22_paka", typeof(Slider), typeof(v22_paka)).GetComponent<v22_paka>();
                lever.pakaImage = Child(lever.gameObject, "paka", typeof(Image));
                lever.podkladImage = Child(lever.gameObject, "podklad", typeof(Image));
                lever.podkladVyplnImage = Child(lever.gameObject, "podklad_vypln", typeof(Image));
                Child(heli, "Rotor_angle", typeof(Rotor_angle));
                var click = Make("v22_packa_audio", typeof(AudioSource)).GetComponent<AudioSource>();
                var verti = Make("GUI_v22_btn_verti", typeof(Image), typeof(AudioSource), typeof(GUI_v22_btn_verti)).GetComponent<GUI_v22_btn_verti>();
                (verti.tex, verti.Off_texture, verti.On_texture, verti.v22_packa_audio) = (verti.GetComponent<Image>(), new Sprite { name = "verti_off" }, new Sprite { name = "verti_on" }, click);
                var to = Make("GUI_v22_btn_tq", typeof(Image), typeof(AudioSource), typeof(GUI_v22_btn_tq)).GetComponent<GUI_v22_btn_tq>();
                (to.tex, to.Off_texture, to.On_texture, to.v22_packa_audio) = (to.GetComponent<Image>(), new Sprite { name = "to_off" }, new Sprite { name = "to_on" }, click);
                var flight = Make("GUI_v22_btn_flight", typeof(Image), typeof(AudioSource), typeof(GUI_v22_btn_flight)).GetComponent<GUI_v22_btn_flight>();
                (flight.tex, flight.Off_texture, flight.On_texture, flight.v22_packa_audio) = (flight.GetComponent<Image>(), new Sprite { name = "flight_off" }, new Sprite { name = "flight_on" }, click);
            }

            Make("FOV_BTN", typeof(Image), typeof(Flir_fov)).GetComponent<Flir_fov>().fov_btn = new Sprite { name = "fov" };
            Make("Center_BTN", typeof(Image), typeof(Center_Flir)).GetComponent<Center_Flir>().centerGUI = new Sprite { name = "center" };
            // The FLIR labels and switches that the hot-mode and day-TV buttons find by name; the hot-mode button wakes first, while DTV_switch is still on.
            var bhot = Make("FLIR_BHOT", typeof(Image));
            bhot.GetComponent<Image>().sprite = new Sprite { name = "bhot" };
            bhot.AddComponent<bHot_napis>();
            var whot = Make("FLIR_WHOT", typeof(Image));
            whot.GetComponent<Image>().sprite = new Sprite { name = "whot" };
            Make("DTV_switch");
            Make("DTV_napis", typeof(Image)).GetComponent<Image>().sprite = new Sprite { name = "dtv" };
            Make("_FLIR_SWITCH");
            var hot = Make("WHOT_BHOT_BTN", typeof(Image), typeof(Flir_bhot)).GetComponent<Flir_bhot>();
            (hot.wHot_Tex, hot.BHOT, hot.WHOT) = (new Sprite { name = "whot_bhot" }, bhot, whot);
            Make("DTV_BTN", typeof(Image), typeof(DTV_script)).GetComponent<DTV_script>().tex = new Sprite { name = "dtv_btn" };

            Make("GUI_rotor_bar", typeof(Image), typeof(GUI_rotor_bar)).GetComponent<Image>().sprite = new Sprite { name = "rotor_bar" };
            // In the cockpit model: the collective lever (the hh60's turns on its x axis; pausing hides it) and the stick.
            string vehicle = PlayerPrefs.GetString("vehicle");
            var cockpitModel = heli.transform.Find("Cockpit_camera_model").gameObject;
            if (vehicle != "v22")
                cockpitModel.AddComponent<disable_renderer>().packa = Child(cockpitModel, "collective", typeof(Renderer),
                    vehicle == "uh60" || vehicle == "pavehawk" ? typeof(Collective_pivot_hh60) : typeof(Collective_pivot));
            Child(cockpitModel, "joystick", typeof(Renderer), typeof(Joystick_pivot));
            Child(heli, "rotor_head", typeof(Renderer), typeof(Main_Rotor_cyclic));
            // The blur discs that stand in for the turning blades, each in its band of rotor speed.
            Type[] blurs = vehicle == "uh60" ? new[] { typeof(vrtule_fast_rovna_UH60), typeof(vrtule_fast_UH60), typeof(vrtule_fast_tail_UH60) }
                : vehicle == "uh1" ? new[] { typeof(vrtule_fast_UH1) }
                : new[] { typeof(vrtule_fast_rovna), typeof(vrtule_fast), typeof(vrtule_fast_lehce_prohnuta), typeof(vrtule_fast_2) };
            foreach (var blur in blurs) Child(heli, blur.Name, typeof(Renderer), blur);
            // The tail rotor: the uh60's turns on its canted pivot (found by name), kept facing a point beside the tail;
            // the others' blur disc is held tilted 10 degrees.
            if (vehicle == "uh60")
            {
                var pivot = Child(heli, "tail_Rotor_pivot", typeof(tail_rotor_pivot));
                pivot.transform.localPosition = new Vector3(0f, 1.2f, -4f);
                pivot.GetComponent<tail_rotor_pivot>().targetPos = Child(heli, "tail_Rotor_target").transform;
                pivot.GetComponent<tail_rotor_pivot>().targetPos.localPosition = new Vector3(1f, 1.2f, -4f);
            }
            else Child(heli, "vrtule_fast_tail", typeof(Renderer), typeof(vrtule_fast_tail), typeof(tail_rot_angle));
        }

        /// <summary>The cockpit's readouts (on its model, shown in the cockpit view; the weapons' in an attack helicopter), the HUD strips and their cameras,
        /// the HUD's markers, horizon lines, pitch ladder and readouts, the HUD icons, bingo and turn-off notices.</summary>
        static void FlightInstruments(GameObject cockpitModel)
        {
            var rpm = Child(cockpitModel, "Text_rpm", typeof(TextMesh), typeof(Renderer), typeof(Text_rpm));
            rpm.GetComponent<Text_rpm>().Text = rpm.GetComponent<TextMesh>();
            Child(cockpitModel, "text_vyska_cockpit", typeof(TextMesh), typeof(text_vyska_cockpit));
            Child(cockpitModel, "text_rychlost_cockpit", typeof(TextMesh), typeof(text_rychlost_cockpit));
            Child(cockpitModel, "text_fuel_cockpit", typeof(TextMesh), typeof(text_fuel_cockpit));
            string vehicle = PlayerPrefs.GetString("vehicle");
            if (AttackHelicopters.Contains(vehicle))
                foreach (var readout in new[] { typeof(text_gun_cockpit), typeof(text_hellfire_cockpit), typeof(text_rockets_cockpit) })
                    Child(cockpitModel, readout.Name, typeof(TextMesh), readout);
            if (new[] { "apache", "mi24", "ka50", "kiowa", "tiger" }.Contains(vehicle)) Child(cockpitModel, "text_laser_cockpit", typeof(TextMesh), typeof(text_laser_cockpit));

            // The HUD strips turn with the helicopter; the cylinders switch on the cameras that draw them, found by name.
            var hudCamera = Child(heli, "Ladder_compass", typeof(Camera), typeof(Cockpit_Look_HUD));
            hudCamera.transform.localPosition = new Vector3(0f, 1f, 2f);
            Child(heli, "Camera_compass", typeof(Camera));
            foreach (var strip in new[] { typeof(hud_compass), typeof(hud_ladder), typeof(horizont_cylinder), typeof(compass_cylinder) })
            {
                var part = Child(heli, strip.Name, typeof(Renderer), strip);
                part.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = strip.Name } };
            }
            heli.transform.Find("horizont_cylinder").GetComponent<horizont_cylinder>().hudTex = new Texture2D(1, 1) { name = "horizon_hud" };
            var compass = heli.transform.Find("compass_cylinder").GetComponent<compass_cylinder>();
            (compass.hudTex, compass.flirTex) = (new Texture2D(1, 1) { name = "compass_hud" }, new Texture2D(1, 1) { name = "compass_flir" });

            // The HUD's flight-path markers, horizon lines and pitch ladder: those on the cockpit model show with it, the others
            // follow the view themselves; the second horizon line shows while the HUD's line (_HUD_line) is active.
            var marker = Child(heli, "CockpitIndicator", typeof(Renderer), typeof(CockpitIndicator));
            var fpm = Child(cockpitModel, "fpm", typeof(Renderer), typeof(fpm_color));
            foreach (var part in new[] { marker, fpm }) part.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "fpm" } };
            Child(cockpitModel, "_HUD_line", typeof(Renderer), typeof(HUD_line)).GetComponent<HUD_line>().player = heli;
            Child(cockpitModel, "ladder", typeof(Renderer), typeof(ladder_rotation)).GetComponent<ladder_rotation>().player = heli;
            Child(heli, "Horizont_line", typeof(Renderer), typeof(Horizont_line));
            var hudMarker = Make("HUD_fpm", typeof(GUITexture), typeof(HUD_fpm));
            hudMarker.transform.position = new Vector3(0.5f, 0.5f, 0f);
            hudMarker.GetComponent<GUITexture>().texture = new Texture2D(32, 32) { name = "fpm" };
            Make("HUD_text", typeof(GUIText), typeof(HUD_text));
            // The speed and altitude in the HUD (cockpit) and beside the helicopter (third person).
            var speed = Child(heli, "Text_rychlost_napis", typeof(TextMesh), typeof(Renderer), typeof(Text_rychlost_napis));
            speed.GetComponent<Text_rychlost_napis>().Text = speed.GetComponent<TextMesh>();
            var height = Child(heli, "Text_vyska_napis", typeof(TextMesh), typeof(Renderer), typeof(Text_vyska_napis));
            height.GetComponent<Text_vyska_napis>().Text = height.GetComponent<TextMesh>();
            foreach (var text in new[] { speed, height }) text.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "hud_font" } };

            Make("HUD_color", typeof(GUITexture), typeof(HUD_color)).GetComponent<HUD_color>().hudIcon = new Texture2D(60, 60) { name = "hud_icon" };
            var hud = Button("GUI_Hud", new Vector3(0.5f, 0.5f, 0f), typeof(GUI_Hud)).GetComponent<GUI_Hud>();
            hud.GetComponent<GUITexture>().pixelInset = new Rect(-128f, -128f, 256f, 256f);
            (hud.hud, hud.hudRed) = (new Texture2D(256, 256) { name = "hud_green" }, new Texture2D(256, 256) { name = "hud_red" });
            var bingo = Make("Bingo", typeof(AudioSource), typeof(Bingo_script)).GetComponent<Bingo_script>();
            bingo.bingoSound = Sound(bingo.gameObject, "bingo", 2f);
            var turnOff = Make("GUI_turnoff_engine", typeof(GUITexture), typeof(AudioSource), typeof(GUI_turnoff_engine)).GetComponent<GUI_turnoff_engine>();
            turnOff.transform.position = new Vector3(0.5f, 0.7f, 0f);
            (turnOff.guiTurnOff, turnOff.beepSound) = (new Texture2D(256, 64) { name = "turn_off_engine" }, turnOff.GetComponent<AudioSource>());
        }

        /// <summary>The views' parts: the sky cameras switched per view, the cockpit camera's anchor and the FLIR camera's mount, the FLIR heading strip,
        /// crosshair and older hot-mode button, the gun camera's button, a sprite facing the camera, the FLIR screen in an attack helicopter's
        /// cockpit, and per vehicle the seat or gun-camera changes: the apache's pilot and gunner, the chinook's door gun, the uh60's two door guns.</summary>
        static void FlightViews(GameObject cockpit, GameObject flir)
        {
            string vehicle = PlayerPrefs.GetString("vehicle");
            var sky = heli.AddComponent<Camera_activator>();
            sky.mainCamera_sky = Child(mainCamera, "mainCamera_sky", typeof(Camera));
            sky.cockpitCamera_sky = Child(cockpit, "cockpitCamera_sky", typeof(Camera));
            sky.cockpitCamera_sky_GUI = Child(cockpit, "cockpitCamera_sky_GUI", typeof(Camera));
            Make("CokcpitCamPoint", typeof(CokcpitCamPoint)).GetComponent<CokcpitCamPoint>().player = heli.transform;
            var mount = Make("Flir_camera_mount", typeof(Flir_camera_script)).GetComponent<Flir_camera_script>();
            (mount.helicopter, mount.origPosition) = (heli, Child(mount.gameObject, "origPosition"));

            // The heading strip in FLIR turns with the FLIR camera; its camera is found by name.
            Child(heli, "Camera_flirHeading", typeof(Camera));
            var heading = Child(heli, "FLIR_cylinder", typeof(Renderer), typeof(FLIR_cylinder));
            heading.GetComponent<Renderer>().material = new Material();
            heading.GetComponent<FLIR_cylinder>().flirTex = new Texture2D(1, 1) { name = "heading_flir" };
            var frame = Make("GUI_FLIR_heading_frame", typeof(GUITexture), typeof(GUI_FLIR_heading_frame));
            frame.transform.position = new Vector3(0.5f, 0.5f, 0f);
            frame.GetComponent<GUITexture>().texture = new Texture2D(200, 70) { name = "heading_frame" };
            var cross = Make("GUI_cross", typeof(Image), typeof(GUI_cross)).GetComponent<GUI_cross>();
            (cross.cross, cross.cross_DTV) = (new Sprite { name = "cross" }, new Sprite { name = "cross_dtv" });
            var oldHot = Button("Bhot_BTN", new Vector3(0.1f, 0.5f, 0f), typeof(Bhot_script)).GetComponent<Bhot_script>();
            (oldHot.B_tex, oldHot.W_tex) = (new Texture2D(80, 80) { name = "bhot_icon" }, new Texture2D(80, 80) { name = "whot_icon" });
            // The gun camera's button sets its own place on the screen as it starts (bottom right).
            var gunView = Button("Gun_camera_BTN", new Vector3(0.5f, 0.5f, 0f), typeof(Flir_script_gun)).GetComponent<Flir_script_gun>();
            gunView.cameraBtn = new Texture2D(100, 100) { name = "gun_camera" };
            gunView.GunCamera = Child(heli, "Gun_camera", typeof(Camera));
            gunView.GunCamera.transform.localPosition = new Vector3(0f, -1f, 3f);
            var sprite = Make("billboard", typeof(Renderer), typeof(CameraFacingBillboard));
            sprite.transform.position = new Vector3(-20f, 5f, 40f);
            sprite.GetComponent<CameraFacingBillboard>().m_Camera = mainCamera.GetComponent<Camera>();

            if (AttackHelicopters.Contains(vehicle))
            {
                var screen = heli.AddComponent<Flir_screen_activator>();
                screen.flirScreen = Child(heli, "FLIR_screen", typeof(Renderer));
                screen.flirScreenCamera = Child(heli, "FLIR_screen_camera", typeof(Camera));
                screen.flirScreenCamera.transform.localPosition = flir.transform.localPosition;
            }
            if (vehicle == "apache")
            {
                var seats = cockpit.AddComponent<Apache_cockpitCam>();
                (seats.origPosition, seats.gun_cam_point) = (Child(heli, "pilot_seat"), Child(heli, "gunner_seat"));
                seats.gun_cam_point.transform.localPosition = new Vector3(0f, 0.6f, 3.5f);
                Make("GUI_pilot_change", typeof(Image), typeof(GUI_pilot_change)).GetComponent<GUI_pilot_change>().pilot_change_tex = new Sprite { name = "pilot_change" };
            }
            else if (vehicle == "chinook")
            {
                var door = flir.AddComponent<Chinook_changeCam>();
                (door.origPosition, door.gun_cam_point) = (Child(heli, "flir_point"), Child(heli, "door_gun_point"));
                door.gun_cam_point.transform.localPosition = new Vector3(1.2f, 0f, 2f);
                Button("GUI_flir_change", new Vector3(0.9f, 0.6f, 0f), typeof(GUI_flir_change)).GetComponent<GUI_flir_change>().tex = new Texture2D(80, 80) { name = "flir_change" };
            }
            else if (vehicle == "uh60")
            {
                // The FLIR view is the door gunner's: it sits on the left gun, or on the right one after the gunner change.
                var guns = flir.AddComponent<Minigun_camera_script_HH60>();
                (guns.origPosition, guns.minigunPointL, guns.minigunPointR) = (Child(heli, "minigun_origPosition"), Child(heli, "minigunPointL"), Child(heli, "minigunPointR"));
                guns.minigunPointL.transform.localPosition = new Vector3(-1.2f, 0f, 1f);
                guns.minigunPointR.transform.localPosition = new Vector3(1.2f, 0f, 1f);
                Make("GUI_gunner_change", typeof(Image), typeof(GUI_gunner_change)).GetComponent<GUI_gunner_change>().pilot_change_tex = new Sprite { name = "gunner_change" };
                var minigun = Make("Minigun_camera_mount", typeof(Minigun_camera_script)).GetComponent<Minigun_camera_script>();
                (minigun.helicopter, minigun.origPosition) = (heli, Child(minigun.gameObject, "origPosition"));
            }
        }

        /// <summary>What a crash leaves of the helicopter (the hull goes, the body model turns to its wreck, the broken rotors show with a sound),
        /// and the pause's full-screen overlay, resume banner and, in a campaign level, the mission's objective.</summary>
        static void FlightCrashAndPause(string level)
        {
            var model = Child(heli, "helicopter_model", typeof(MeshFilter), typeof(Renderer), typeof(Destroy_change_material));
            model.GetComponent<MeshFilter>().mesh = new Mesh { name = "helicopter" };
            model.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "helicopter" } };
            var wreck = model.GetComponent<Destroy_change_material>();
            wreck.VrakMesh = Child(prefabs, "vrak_model", typeof(MeshFilter)).GetComponent<MeshFilter>();
            wreck.VrakMesh.mesh = new Mesh { name = "heli_wreck" };
            wreck.Vrak_Mat = new Material { mainTexture = new Texture2D(1, 1) { name = "heli_wreck" } };
            Child(heli, "hull", typeof(Renderer), typeof(Destroy_hull));
            Sound(Child(heli, "main_Rotor_broken", typeof(Renderer), typeof(rotor_Up_crashed_instantiate)), "rotor_break", 2f);
            Child(heli, "tail_Rotor_broken", typeof(Renderer), typeof(rotor_Down_crashed_instantiate));

            var overlay = Make("PauseMenu", typeof(GUITexture), typeof(PauseMenu_script));
            overlay.transform.position = new Vector3(0.5f, 0.5f, 0f);
            overlay.GetComponent<PauseMenu_script>().guiResume = new Texture2D(1024, 768) { name = "pause_overlay" };
            Make("PauseMenu_banner", typeof(GUITexture), typeof(PauseMenu_banner)).GetComponent<PauseMenu_banner>().guiResume = new Texture2D(256, 256) { name = "resume_banner" };
            if (level.Contains("mission"))
                Make("GUI_objective", typeof(GUITexture), typeof(GUI_objective)).GetComponent<GUI_objective>().objective = new Texture2D(512, 256) { name = "objective" };
        }

        /// <summary>The minimap with its button, zoom buttons and arrow, the sea as the map draws it, the Apache's cockpit map display,
        /// and the radar with its blips for enemies and friendlies.</summary>
        static void FlightMapAndRadar(GameObject flir)
        {
            var minimap = Make("minimap", typeof(Camera), typeof(Map_camera_follow));
            minimap.GetComponent<Camera>().orthographic = true;
            minimap.GetComponent<Camera>().orthographicSize = 1500f;
            minimap.transform.position = new Vector3(0f, 800f, 0f);
            minimap.transform.eulerAngles = new Vector3(90f, 0f, 0f);
            Make("Map", typeof(Map_script));
            Make("Map_icon", typeof(Image), typeof(Map_Icon)).GetComponent<Map_Icon>().mapIcon = new Sprite { name = "map" };
            Make("map_zoom_in", typeof(Image), typeof(map_zoom_in)).GetComponent<Image>().sprite = new Sprite { name = "zoom_in" };
            Make("map_zoom_out", typeof(Image), typeof(map_zoom_out)).GetComponent<Image>().sprite = new Sprite { name = "zoom_out" };
            Make("Sipka", typeof(Renderer), typeof(Sipka));
            // The sea's plane for the map: drawn with the minimap or in the cockpit view.
            var mapWater = Make("water_minimap", typeof(Renderer), typeof(Water_minimap_activator));
            mapWater.transform.position = new Vector3(1050f, 0f, 0f);
            if (PlayerPrefs.GetString("vehicle") == "apache") heli.AddComponent<Apache_MFD_map_enable>().mfd_map = Child(heli, "MFD_map", typeof(Renderer));
            var radar = Make("Radar", typeof(Radar_new)).GetComponent<Radar_new>();
            (radar.Flir_camera, radar.centerObject, radar.radarBG) = (flir, heli.transform, new Texture2D(150, 150) { name = "radar_bg" });
            radar.RadaObjects = new[]
            {
                new Radar_new.RComp { TagName = "Enemy", OnRadar = new Texture2D(3, 3) { name = "enemy_blip" } },
                new Radar_new.RComp { TagName = "Friendly", OnRadar = new Texture2D(3, 3) { name = "friendly_blip" } },
            };
        }

        /// <summary>The gear and ramp buttons (each removes itself from a vehicle without one) with the animated parts they find for the vehicle flown,
        /// the wheels of a vehicle with retractable gear, and the gun pod.</summary>
        static void FlightGear()
        {
            string vehicle = PlayerPrefs.GetString("vehicle");
            if (vehicle == "ka50" || vehicle == "mi24" || vehicle == "chinook") heli.AddComponent<Animator>();
            if (vehicle == "v22" || vehicle == "stealthhawk" || vehicle == "ch53") Child(heli, "body", typeof(Animator));
            if (vehicle == "v22") Child(heli, "Ramp", typeof(Animator));
            var up = Sound(Make("gearUp", typeof(AudioSource)), "gear_up", 3f);
            var down = Sound(Make("gearDown", typeof(AudioSource)), "gear_down", 3f);
            if (vehicle == "stealthhawk")
            {
                // This one's wheels run the legacy animation.
                var wheels = Child(heli, "wheels", typeof(Animation)).AddComponent<gear_animation>();
                (wheels.sound_GearUp, wheels.sound_GearDown) = (up, down);
            }
            var gear = Make("Gear_BTN", typeof(Image), typeof(AudioSource), typeof(LandingGear)).GetComponent<LandingGear>();
            (gear.gearOn, gear.gearOff) = (new Sprite { name = "gear_down" }, new Sprite { name = "gear_up" });
            var ramp = Make("Ramp_BTN", typeof(Image), typeof(AudioSource));
            Sprite rampDown = new Sprite { name = "ramp_down" }, rampUp = new Sprite { name = "ramp_up" };
            if (vehicle == "v22") (ramp.AddComponent<gate_v22>().gearOn, ramp.GetComponent<gate_v22>().gearOff) = (rampDown, rampUp);
            else (ramp.AddComponent<GearHatch>().gearOn, ramp.GetComponent<GearHatch>().gearOff) = (rampDown, rampUp);
            if (new[] { "ka50", "mi24", "v22", "stealthhawk", "ch53" }.Contains(vehicle))
            {
                // The wheels turn near the ground and go with the gear when it is destroyed. They sit within the body's box,
                // on the helicopter's layer, which passes through the trigger zones.
                var wheels = Child(heli, "wheels_model", typeof(Renderer), typeof(WheelCollider), typeof(Gear_collision));
                wheels.layer = RotorLayer;
                wheels.transform.localPosition = new Vector3(0f, -0.6f, 0f);
                wheels.transform.localScale = Vector3.one * 0.5f;
                var wheel = wheels.GetComponent<Gear_collision>();
                (wheel.collid, wheel.colls, wheel.wGraphics) = (wheels.GetComponent<WheelCollider>(), wheels.GetComponent<WheelCollider>(), wheels.transform);
            }
            var pod = Child(heli, "gau17", typeof(Animator));
            pod.AddComponent<LandingGauge>().anim = pod.GetComponent<Animator>();
        }

        /// <summary>Radio chatter, a battle zone that friendlies drive into, the rotor sound kept over a pause, touchdown and hard-landing sounds.</summary>
        static void FlightSound()
        {
            var chatter = Make("chatter", typeof(AudioSource), typeof(chatter_1));
            var radio = chatter.GetComponent<chatter_1>();
            (radio.clip1, radio.clip2) = (new AudioClip { name = "radio1", length = 20f }, new AudioClip { name = "radio2", length = 30f });
            chatter.GetComponent<AudioSource>().clip = radio.clip1; // played as the level wakes
            var chatter2 = Make("chatter2", typeof(AudioSource), typeof(chatter_2));
            chatter2.GetComponent<chatter_2>().audio1 = chatter.GetComponent<AudioSource>();
            Sound(chatter2, "radio3", 25f);

            // A friendly convoy drives along its path (the zone's one point) into the battle zone.
            var war = Make("war_zone", typeof(Collider), typeof(AudioSource), typeof(war_sound));
            war.layer = TriggerLayer;
            war.GetComponent<Collider>().isTrigger = true;
            Sound(war, "battle", 60f);
            war.transform.position = new Vector3(-40f, 5f, 150f);
            war.transform.localScale = new Vector3(20f, 10f, 20f);
            Child(war, "point").transform.position = new Vector3(-40f, 0.6f, 150f);
            var convoy = Make("convoy", typeof(Collider), typeof(Rigidbody), typeof(iMove));
            convoy.tag = "Friendly";
            convoy.GetComponent<Rigidbody>().useGravity = false;
            convoy.transform.position = new Vector3(-40f, 0.6f, 100f);
            (convoy.GetComponent<iMove>().pathContainer, convoy.GetComponent<iMove>().moveOnStart) = (war, true);

            Sound(heli, "rotor", 10f, true, true);
            Make("Sound", typeof(SoundScript)).GetComponent<SoundScript>().helicopterSound = heli.GetComponent<AudioSource>();
            var touchdown = Sound(Child(heli, "gear_touchdown"), "touchdown", 1f);
            var hard = Sound(Child(heli, "land_hard"), "land_hard", 1f);
            heli.AddComponent<Gear_sound>().gearSoundSrc = touchdown;
            var landing = heli.AddComponent<Landing_hard>();
            (landing.sound_Land_Hard, landing.sound_Land_Hard_Gear) = (hard, touchdown);
        }

        /// <summary>The world around: achievements, the sea with its water switch and a boat pad, a river, rotor dust kept level, smoke,
        /// a model that FLIR repaints with a pulsing beacon and a turning dish, the canopy glass, the day or night ambient (at night the
        /// smoke and a road turn green in the cockpit view), a terrain tile with detail, and sand in the desert.</summary>
        static void FlightSurroundings(string level)
        {
            RenderSettings.fog = true;
            RenderSettings.fogDensity = 0.002f;
            RenderSettings.fogColor = Color.gray;
            Sound(Make("_Achievements", typeof(AudioSource), typeof(_Achievement)), "achievement", 2f);
            Make("GameCenter", typeof(GameCenter));

            // The sea east of the base: its surface collider, the water shown (SmartWater, or FlirWater in FLIR), a boat with its landing pad.
            var sea = Make("more", typeof(Collider), typeof(more_collider), typeof(water_switch));
            sea.transform.position = new Vector3(1050f, -0.4f, 0f);
            sea.transform.localScale = new Vector3(1900f, 1f, 4000f);
            var water = sea.GetComponent<water_switch>();
            water.SmartWater = Child(sea, "SmartWater", typeof(Renderer));
            water.FlirWater = Child(sea, "FlirWater", typeof(Renderer));
            var boat = Make("lod", typeof(Collider));
            boat.transform.position = new Vector3(200f, 5f, 0f);
            boat.transform.localScale = new Vector3(80f, 10f, 300f);
            var boatPad = Make("boat_pad", typeof(Collider), typeof(AudioSource), typeof(lod_land_trigger));
            Sound(boatPad, "ship_pad", 1f);
            boatPad.layer = TriggerLayer;
            boatPad.GetComponent<Collider>().isTrigger = true;
            boatPad.transform.position = new Vector3(200f, 10.5f, 0f);
            boatPad.transform.localScale = new Vector3(76f, 1f, 296f);
            var zoom = Make("radar_zoom", typeof(Collider), typeof(radar_zoom));
            zoom.layer = TriggerLayer;
            zoom.GetComponent<Collider>().isTrigger = true;
            zoom.transform.position = new Vector3(200f, 60f, 0f);
            zoom.transform.localScale = new Vector3(120f, 100f, 320f);
            var under = heli.AddComponent<Underwater_script>();
            (under.fogDensity, under.fogColor) = (0.1f, new Color(0f, 0.3f, 0.4f, 1f));
            under.gameObjects.bubble = Child(prefabs, "bubble", typeof(Renderer), typeof(AQUAS_BubbleBehaviour));
            under.gameObjects.waterPlanes.Add(sea);

            var river = Make("River02", typeof(Collider));
            river.layer = TriggerLayer;
            river.GetComponent<Collider>().isTrigger = true;
            river.transform.position = new Vector3(-80f, 15f, 0f);
            river.transform.localScale = new Vector3(20f, 30f, 4000f);
            heli.AddComponent<waterEffect_script>().waterEffect = Child(prefabs, "waterEffect", typeof(ParticleEmitter));
            var dust = Child(heli, "rotor_dust", typeof(ParticleEmitter));
            dust.AddComponent<Kour_vrtule>().kour = dust.GetComponent<ParticleEmitter>();
            dust.AddComponent<NoRotation>();
            var smoke = Make("smoke", typeof(ParticleEmitter), typeof(Kour_script));
            smoke.GetComponent<Kour_script>().kour = smoke.GetComponent<ParticleEmitter>();
            smoke.transform.position = new Vector3(-40f, 0f, 170f);
            if (level.Contains("Level_10_") || level.Contains("Level_13_")) heli.AddComponent<Sand_Effect>().sandEffect = Child(prefabs, "sand", typeof(ParticleEmitter));

            var hangar = Make("hangar", typeof(Renderer), typeof(Texture_change));
            hangar.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "hangar" } };
            hangar.GetComponent<Texture_change>().whiteTex = new Texture2D(1, 1) { name = "white_hot" };
            hangar.transform.position = new Vector3(30f, 5f, 30f);
            Child(hangar, "beacon", typeof(Light), typeof(Renderer), typeof(Light_Pulse_Script));
            Child(hangar, "radar_dish", typeof(Renderer), typeof(Rotate_object));
            Child(heli, "glass", typeof(Renderer), typeof(Glass_destroy));
            bool night = new[] { "mission13", "mission14", "mission27", "mission28" }.Any(n => level.EndsWith(n)) || PlayerPrefs.GetString("vehicle") == "stealthhawk";
            if (night) RenderSettings.skybox = new Material();
            Make("ambient", night ? typeof(Texture_change_ambient) : typeof(ambient_reset));
            if (night)
            {
                // At night the smoke's particles and a road turn green in the cockpit view.
                smoke.AddComponent<ParticleRenderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "smoke" } };
                smoke.AddComponent<_GreenColorTex>();
                var road = Make("road", typeof(Renderer), typeof(_GreenColorTex_Road));
                road.GetComponent<Renderer>().material = new Material { mainTexture = new Texture2D(1, 1) { name = "road" } };
            }

            // A terrain tile north: its detail (children 2 to 4) shows when the helicopter's rays meet it near.
            heli.AddComponent<Teren_raycast>();
            var tile = Make("terrain_tile", typeof(Collider), typeof(Teren_activator));
            tile.transform.position = new Vector3(0f, 0f, 1150f);
            tile.transform.localScale = new Vector3(200f, 40f, 200f);
            for (int i = 0; i < 5; i++) Child(tile, "detail" + i, typeof(Renderer)).SetActive(i < 2);
        }

        /// <summary>The carrier level: the ship's arresting wire Drat_4 and its pulled-out form Drat_4V come with the terrain prefab the loader
        /// places; a jet comes in to land on the deck, past the trigger that plays its sound, and catches the wire.</summary>
        static void FlightCarrier()
        {
            var terrain = prefabs.transform.Find("teren").gameObject;
            var wire = Child(terrain, "Drat_4", typeof(Collider), typeof(Renderer));
            wire.GetComponent<Collider>().isTrigger = true;
            wire.transform.position = new Vector3(200f, 11f, -100f);
            wire.transform.localScale = new Vector3(30f, 4f, 1f);
            Child(terrain, "Drat_4V", typeof(Renderer)).transform.position = new Vector3(200f, 11f, -90f);
            MissionZone("Hornet_sound_trigger", new Vector3(200f, 40f, -500f), 60f);
            var path = Make("Hornet_path");
            Child(path, "p0").transform.position = new Vector3(200f, 12f, -150f);
            Child(path, "p1").transform.position = new Vector3(200f, 12f, -40f);
            var jet = Make("Hornet", typeof(Collider), typeof(Rigidbody), typeof(Renderer), typeof(Animation), typeof(Nimitz_rope), typeof(iMove));
            jet.transform.position = new Vector3(200f, 60f, -800f);
            jet.transform.localScale = new Vector3(8f, 2f, 12f);
            jet.GetComponent<Rigidbody>().isKinematic = true;
            Sound(jet, "hornet", 10f);
            jet.GetComponent<Nimitz_rope>().gear_smoke = Child(prefabs, "gear_smoke", typeof(ParticleEmitter));
            var fly = jet.GetComponent<iMove>();
            (fly.pathContainer, fly.speed, fly.moveOnStart) = (path, 60f, true);
        }

        /// <summary>A rotor of the player's helicopter that takes damage: a collider child of the helicopter.</summary>
        static GameObject Rotor(string name, string rotorName, Vector3 localPosition, Vector3 size)
        {
            var rotor = Child(heli, name, typeof(Collider), typeof(Renderer));
            rotor.layer = RotorLayer;
            rotor.transform.localPosition = localPosition;
            rotor.transform.localScale = size;
            var damage = rotor.AddComponent<Rotor_Destruction_Script>();
            damage.rotor_Name = rotorName;
            damage.smoke = Child(rotor, name + "_smoke", typeof(ParticleEmitter));
            return rotor;
        }
    }
}
