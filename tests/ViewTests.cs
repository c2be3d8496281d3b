/*
 * Drives the helicopter's view switching through Flir_script and the scripts that react to it, and
 * checks each result through scene state the tests can read. BuildViews resets the shared statics
 * and builds the named cameras and button. Press calls CameraChange and steps the engine.
 * CamerasOn and Visible reduce what is shown to name strings that the tests compare. Touch input
 * goes in through Engine.SetTouches plus a step and is cleared afterwards, so it does not carry
 * into later frames. The button cycles third person, cockpit, FLIR and back, and many tests press
 * once or twice first to reach the view under test.
 */
using System;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ViewTests : Host
    {
        [Fact]
        public void CameraButtonCyclesThirdPersonCockpitFlirAndBack()
        {
            var views = BuildViews();
            // A fresh build starts in third person, with main_Camera the only camera on.
            Assert.Equal("main_Camera", CamerasOn(views));

            // The first press goes to the cockpit, sets only inCockpit and is expected to lower
            // the listener volume to 0.2.
            Press(views);
            Assert.Equal("Cockpit_camera", CamerasOn(views));
            Assert.True(Flir_script.inCockpit && !Flir_script.inThird && !Flir_script.inFlir);
            Assert.Equal(0.2f, AudioListener.volume);

            // The second press goes to FLIR at volume 0.15, and the third returns to third person
            // at full volume.
            Press(views);
            Assert.Equal("Flir_camera", CamerasOn(views));
            Assert.True(Flir_script.inFlir && !Flir_script.inThird && !Flir_script.inCockpit);
            Assert.Equal(0.15f, AudioListener.volume);

            Press(views);
            Assert.Equal("main_Camera", CamerasOn(views));
            Assert.True(Flir_script.inThird && !Flir_script.inCockpit && !Flir_script.inFlir);
            Assert.Equal(1f, AudioListener.volume);

            // While paused, a press must leave the view and its flags as they were.
            Pause_script.pauseValue = true;
            Press(views);
            Assert.Equal("main_Camera", CamerasOn(views));
            Assert.True(Flir_script.inThird);
        }

        // A lock left set by the tutorial's note (a static) must not block the camera elsewhere.
        [Theory]
        [InlineData("mission3", true)]
        [InlineData("Level_11_apache_tutorial", false)]
        [InlineData("LO_Level_11_apache_tutorial", false)]
        public void TutorialCameraLockHoldsOnlyOnTheTutorialLevels(string level, bool switches)
        {
            // Stepping once after loading makes the loaded level current before the views are
            // built.
            Application.LoadLevel(level);
            Engine.Step();
            var views = BuildViews();
            // The lock is set after BuildViews, because BuildViews clears it.
            GUI_FLIR_tutorial.pause_camera_switch = true;

            Press(views);

            // Only mission3 lets the press reach the cockpit; on both tutorial names the view
            // stays in third person.
            Assert.Equal(switches ? "Cockpit_camera" : "main_Camera", CamerasOn(views));
            Assert.Equal(switches, Flir_script.inCockpit);
        }

        [Fact]
        public void CrashForcesThirdPersonAndBlocksTheButton()
        {
            var views = BuildViews();
            // Two presses leave the FLIR view on before the crash flag is raised.
            Press(views);
            Press(views);
            helicopter_script.crashedHelicopter = true;

            // After the crash, the next press must bring back third person with all three flags
            // consistent, and a later press must not move it.
            Press(views);
            Assert.Equal("main_Camera", CamerasOn(views));
            Assert.True(Flir_script.inThird && !Flir_script.inCockpit && !Flir_script.inFlir);
            Press(views);
            Assert.Equal("main_Camera", CamerasOn(views));
        }

        [Fact]
        public void ViewDependentPartsShowAndHideWithTheView()
        {
            var views = BuildViews();
            // The four buttons carry an Image, so Visible counts them only while that Image is
            // enabled.
            var parts = new[] { "FOV_BTN", "Center_BTN", "Gunner_BTN", "Pilot_BTN" }
                .Select(n => Make(n, typeof(Image))).ToList();
            parts[0].AddComponent<Flir_fov>();
            parts[1].AddComponent<Center_Flir>();
            parts[2].AddComponent<GUI_gunner_change>();
            parts[3].AddComponent<GUI_pilot_change>();
            // Parts made without an Image count as visible whenever they are active.
            var gunFlir = Part(parts, "gun_flir");
            var gunFixed = Part(parts, "gun_fixed");
            var orbit = Part(parts, "gun_orbit");
            var map = Part(parts, "mfd_map");
            var skyMain = Part(parts, "sky_main");
            var skyCockpit = Part(parts, "sky_cockpit");
            var skyGui = Part(parts, "sky_cockpit_GUI");
            // Each script gets its part through Attach, so the field is set before the script's
            // Awake reads it.
            Attach<gun_Flir>(Make("gun_Flir"), c => c.gun = gunFlir);
            Attach<gun_Pevny>(Make("gun_Pevny"), c => c.gun = gunFixed);
            Attach<Gun_orbitView_enable>(Make("Gun_orbitView_enable"), c => c.gunOrbitView_model = orbit);
            Attach<Apache_MFD_map_enable>(Make("Apache_MFD_map_enable"), c => c.mfd_map = map);
            Attach<Camera_activator>(Make("Camera_activator"), c =>
            {
                c.mainCamera_sky = skyMain; c.cockpitCamera_sky = skyCockpit; c.cockpitCamera_sky_GUI = skyGui;
            });

            // The step lets the scripts apply the starting third-person view before the first
            // check.
            Engine.Step();
            Assert.Equal("gun_fixed gun_orbit sky_main", Visible(parts));
            Press(views);
            Assert.Equal("Pilot_BTN gun_fixed mfd_map sky_cockpit sky_cockpit_GUI", Visible(parts));
            Press(views);
            // Visible sorts by ordinal order, so capitals come before lower case, which gives
            // "Center_BTN FOV_BTN Gunner_BTN gun_flir" for the FLIR view.
            Assert.Equal("Center_BTN FOV_BTN Gunner_BTN gun_flir", Visible(parts));
            Press(views);
            Assert.Equal("gun_fixed gun_orbit sky_main", Visible(parts));
        }

        // FLIR zoom, day TV and black-hot / white-hot.

        [Fact]
        public void FlirZoomSwitchesTheFieldOfViewAndSlowsTheAim()
        {
            // Two presses reach FLIR, where the wide field of view is expected to be 20.
            var views = BuildViews();
            var zoom = Make("FOV_BTN", typeof(Image), typeof(Flir_fov)).GetComponent<Flir_fov>();
            views.FlirCamera.AddComponent<MouseLook>();
            var fov = views.FlirCamera.GetComponent<Camera>();
            Press(views);
            Press(views);
            Assert.Equal(20f, fov.fieldOfView);

            // AimTurn measures one frame of tilt from the centre, first at the wide field and then
            // at the zoomed field of 4.
            float wideTurn = AimTurn(0.3f);
            zoom.Zoom_BTN();
            Assert.Equal(4f, fov.fieldOfView);
            float narrowTurn = AimTurn(0.3f);
            zoom.Zoom_BTN();
            Assert.Equal(20f, fov.fieldOfView);

            // The check that wideTurn is positive keeps two zero turns from passing the ratio
            // check below, which requires the zoomed turn to be a tenth of the wide one to three
            // decimals.
            Assert.True(wideTurn > 0f);
            Assert.Equal(wideTurn / 10f, narrowTurn, 3);
        }

        [Fact]
        public void DayTvAndHotModeToggleOnlyInFlir()
        {
            var views = BuildViews();
            var gray = views.FlirCamera.GetComponent<GrayscaleEffect>();
            // These objects are only created, so that they can be found by name. DTV_napis is kept
            // to check its visibility.
            foreach (var n in new[] { "FLIR_WHOT", "FLIR_BHOT", "DTV_switch", "DTV_napis", "_FLIR_SWITCH" }) Make(n);
            var napis = GameObject.Find("DTV_napis");
            var hot = Make("WHOT_BHOT_BTN", typeof(Image), typeof(Flir_bhot)).GetComponent<Flir_bhot>();
            var dtv = Make("DTV_BTN", typeof(Image), typeof(DTV_script)).GetComponent<DTV_script>();
            hot.BHOT = Make("BHOT_label");
            hot.WHOT = Make("WHOT_label");
            Engine.Step();
            // The grayscale ramp starts at -0.08, the white-hot setting.
            Assert.Equal(-0.08f, gray.rampOffset);

            // Outside FLIR, both buttons are expected to do nothing: DTV stays off and the ramp is
            // unchanged.
            dtv.DTV_BTN();
            hot.WHOT_BHOT();
            Assert.False(DTV_script.dtvOn);
            Assert.Equal(-0.08f, gray.rampOffset);

            // In FLIR, day TV turns the grayscale effect off and shows DTV_napis.
            Press(views);
            Press(views);
            dtv.DTV_BTN();
            Engine.Step();
            Assert.True(DTV_script.dtvOn);
            Assert.False(gray.enabled);
            Assert.True(napis.activeInHierarchy);

            // Pressing the hot button while day TV is on also ends day TV. It restores the
            // grayscale, hides DTV_napis, flips the ramp to 0.08 and shows only the BHOT label.
            hot.WHOT_BHOT();
            Engine.Step();
            Assert.Equal(0.08f, gray.rampOffset);
            Assert.False(DTV_script.dtvOn);
            Assert.True(gray.enabled);
            Assert.False(napis.activeInHierarchy);
            Assert.True(hot.BHOT.activeInHierarchy && !hot.WHOT.activeInHierarchy);

            // A second press flips back to -0.08 and the WHOT label.
            hot.WHOT_BHOT();
            Engine.Step();
            Assert.Equal(-0.08f, gray.rampOffset);
            Assert.True(hot.WHOT.activeInHierarchy && !hot.BHOT.activeInHierarchy);
        }

        // Look-around and re-centre.

        [Theory]
        [InlineData(512f, 500f, true, true)]
        [InlineData(512f, 100f, true, false)]
        [InlineData(100f, 500f, true, false)]
        [InlineData(512f, 500f, false, false)]
        public void CockpitDragTurnsTheViewInTheLookRegionOnly(float x, float y, bool inCockpit, bool turns)
        {
            // Each case drags 50 pixels sideways. Only (512, 500) in the cockpit is expected to
            // turn the view, by 5 degrees. Moving y down to 100, moving x to 100, or staying in
            // third person leaves it unturned.
            var views = BuildViews();
            var cam = views.CockpitCamera.transform;
            views.CockpitCamera.AddComponent<Cockpit_Look>();
            Engine.Step();
            // Only the cases marked as in the cockpit press into it.
            if (inCockpit) Press(views);

            Drag(new Vector2(x, y), new Vector2(50f, 0f));

            // The angle from identity measures the whole turn whatever its axis, to two decimals.
            Assert.Equal(turns ? 5f : 0f, Quaternion.Angle(Quaternion.identity, cam.localRotation), 2);
        }

        // With two fingers down, the second one's drag turns the view once a frame, whether the first rests in the look region or on a control.
        [Theory]
        [InlineData(400f)]
        [InlineData(100f)]
        public void CockpitTwoFingerDragTurnsTheViewByTheSecondFingerOnce(float firstX)
        {
            // With firstX at 400 the first finger rests in the look region. At 100 it rests where
            // a single-finger drag does not turn the view.
            var views = BuildViews();
            var cam = views.CockpitCamera.transform;
            views.CockpitCamera.AddComponent<Cockpit_Look>();
            Engine.Step();
            Press(views);

            // The second finger moves 50 pixels, and the expected 5 degrees equals one
            // single-finger drag. The view therefore turns once, by that finger's drag, and the
            // stationary finger does not turn it.
            Engine.SetTouches(new Touch { fingerId = 0, position = new Vector2(firstX, 500f), phase = TouchPhase.Stationary },
                new Touch { fingerId = 1, position = new Vector2(600f, 500f), deltaPosition = new Vector2(50f, 0f), phase = TouchPhase.Moved });
            Engine.Step();
            // Clearing the touches keeps them out of later steps.
            Engine.SetTouches();

            Assert.Equal(5f, Quaternion.Angle(Quaternion.identity, cam.localRotation), 2);
        }

        // A pinch moves the main camera along z by the change in the fingers' spread from where the pinch began.
        [Fact]
        public void PinchMovesTheCameraByTheSpreadsChange()
        {
            // Only the main camera and Camera_zoom are built, tagged as BuildViews tags it.
            var cam = Make("main_Camera", typeof(Camera), typeof(Camera_zoom));
            cam.tag = "MainCamera";
            Engine.Step();
            // The Began frame sets the starting spread at 100 pixels and the Moved frame widens it
            // to 200. The change of 100 is expected to move the camera to z = 1.
            foreach (var (phase, spread) in new[] { (TouchPhase.Began, 100f), (TouchPhase.Moved, 200f) })
            {
                Engine.SetTouches(new Touch { fingerId = 0, position = new Vector2(400f, 400f), phase = phase },
                    new Touch { fingerId = 1, position = new Vector2(400f + spread, 400f), phase = phase });
                Engine.Step();
            }
            Engine.SetTouches();
            Assert.Equal(1f, cam.transform.position.z, 3);
        }

        [Fact]
        public void CockpitDoubleTapRecentresTheView()
        {
            var views = BuildViews();
            var cam = views.CockpitCamera.transform;
            views.CockpitCamera.AddComponent<Cockpit_Look>();
            Press(views);
            // The drag turns the cockpit view off centre on both axes.
            Drag(new Vector2(512f, 500f), new Vector2(50f, 30f));

            // Two taps 40 steps apart are not a double tap, so the view must stay turned by more
            // than one degree.
            Tap();
            Engine.Run(40);
            Tap();
            Engine.Step();
            Assert.True(Quaternion.Angle(Quaternion.identity, cam.localRotation) > 1f);

            // A tap right after the previous one completes a double tap and brings the view back
            // to centre.
            Tap();
            Engine.Step();
            Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, cam.localRotation), 2);
        }

        [Theory]
        [InlineData("apache", 1f, 140f, 0f)]
        [InlineData("uh60", -1f, -130f, -50f)]
        public void FlirAimStaysInTheVehicleLimitsAndRecentres(string vehicle, float tilt, float limit, float centre)
        {
            // In each case, the tilt sign decides which stop the aim reaches: +140 for apache,
            // -130 for uh60. Re-centring returns to 0 or -50.
            var views = BuildViews(vehicle);
            views.FlirCamera.AddComponent<MouseLook>();
            var center = Make("Center_BTN", typeof(Image), typeof(Center_Flir)).GetComponent<Center_Flir>();
            Press(views);
            Press(views);

            // Full tilt held for 100 steps drives the aim until it stops at the vehicle's limit.
            helicopter_script.accelerator = new Vector3(tilt, 0f, 0f);
            Engine.Run(100);
            Assert.Equal(limit, MouseLook.rotationX, 3);

            helicopter_script.accelerator = Vector3.zero;
            // Calibrate_Flir sets rotationX to the vehicle's centre. The camera's local rotation
            // then sits that many degrees from identity.
            center.Calibrate_Flir();
            Engine.Step();
            Assert.Equal(centre, MouseLook.rotationX, 3);
            Assert.Equal(Mathf.Abs(centre), Quaternion.Angle(Quaternion.identity, views.FlirCamera.transform.localRotation), 2);
        }

        [Fact]
        public void RecentringKeepsTheFlirCameraOnTheHelicopterThatCarriesIt()
        {
            var views = BuildViews();
            var heli = Make("player_Helicopter");
            // The FLIR camera rides on the helicopter at a local offset of (0, -0.5, 3).
            views.FlirCamera.transform.SetParent(heli.transform, false);
            views.FlirCamera.transform.localPosition = new Vector3(0f, -0.5f, 3f);
            views.FlirCamera.AddComponent<MouseLook>();
            var center = Make("Center_BTN", typeof(Image), typeof(Center_Flir)).GetComponent<Center_Flir>();
            Press(views);
            Press(views);

            // With the helicopter at (0, 30, 100), re-centring must keep the offset, which puts
            // the camera at (0, 29.5, 103).
            heli.transform.position = new Vector3(0f, 30f, 100f);
            center.Calibrate_Flir();
            Engine.Step();
            Assert.Equal(new Vector3(0f, 29.5f, 103f), views.FlirCamera.transform.position);
        }

        // The crew buttons move the camera between its points.

        [Fact]
        public void GunnerButtonMovesTheFlirToTheOtherDoorAndItsArc()
        {
            var views = BuildViews("pavehawk");
            // click is a static, so it is cleared before the button is made.
            GUI_gunner_change.click = false;
            // The two mounts sit at x = -1 and x = 1, so the camera's position shows which door it
            // uses.
            var left = Point("mount_L", -1f);
            var right = Point("mount_R", 1f);
            Attach<Minigun_camera_script_HH60>(views.FlirCamera, c =>
            {
                c.origPosition = Point("orig", 0f); c.minigunPointL = left; c.minigunPointR = right;
            });
            views.FlirCamera.AddComponent<MouseLook>();
            var gunner = Make("Gunner_BTN", typeof(Image), typeof(GUI_gunner_change)).GetComponent<GUI_gunner_change>();
            Press(views);
            Press(views);
            // Tilt held for 100 steps drives the aim to its stop. At the left mount that stop is
            // expected at -5 degrees.
            helicopter_script.accelerator = new Vector3(1f, 0f, 0f);
            Engine.Run(100);
            Assert.Equal(left.transform.position, views.FlirCamera.transform.position);
            Assert.Equal(-5f, MouseLook.rotationX, 3);

            // ChangePilot moves the camera to the right mount, where the same tilt stops at 160.
            gunner.ChangePilot();
            Engine.Run(100);
            Assert.Equal(right.transform.position, views.FlirCamera.transform.position);
            Assert.Equal(160f, MouseLook.rotationX, 3);
        }

        [Fact]
        public void PilotAndFlirButtonsMoveTheirCameraToTheGunPointAndBack()
        {
            var views = BuildViews("chinook");
            GUI_pilot_change.click = false;
            GUI_flir_change.click = false;
            // Both click statics are cleared and the gear is down, which the FLIR button needs to
            // act.
            GearHatch.gearIsOn = true;
            var cockpitGun = Point("cockpit_gun_point", 3f);
            var flirGun = Point("flir_gun_point", 7f);
            Attach<Apache_cockpitCam>(views.CockpitCamera, c => { c.origPosition = Point("cockpit_orig", 0f); c.gun_cam_point = cockpitGun; });
            Attach<Chinook_changeCam>(views.FlirCamera, c => { c.origPosition = Point("flir_orig", 0f); c.gun_cam_point = flirGun; });
            var pilot = Make("Pilot_BTN", typeof(Image), typeof(GUI_pilot_change)).GetComponent<GUI_pilot_change>();
            // The FLIR button is a GUITexture placed at the viewport centre. The taps at (540,
            // 410) are aimed at it.
            var flirBtn = Make("Flir_change_BTN", typeof(GUITexture), typeof(GUI_flir_change));
            flirBtn.transform.position = new Vector3(0.5f, 0.5f, 0f);

            // In third person, the pilot button leaves the cockpit camera at the origin.
            pilot.ChangePilot();
            Engine.Run(10);
            Assert.Equal(Vector3.zero, views.CockpitCamera.transform.position);

            // After one press into the cockpit, the pilot button toggles the camera to the gun
            // point at x = 3 and back.
            Press(views);
            pilot.ChangePilot();
            Engine.Run(10);
            Assert.Equal(cockpitGun.transform.position, views.CockpitCamera.transform.position);
            pilot.ChangePilot();
            Engine.Run(10);
            Assert.Equal(Vector3.zero, views.CockpitCamera.transform.position);

            // The second press reaches FLIR, where tapping the button toggles the FLIR camera to
            // the gun point at x = 7 and back.
            Press(views);
            Tap(new Vector2(540f, 410f));
            Engine.Run(10);
            Assert.Equal(flirGun.transform.position, views.FlirCamera.transform.position);
            Tap(new Vector2(540f, 410f));
            Engine.Run(10);
            Assert.Equal(Vector3.zero, views.FlirCamera.transform.position);

            // With the gear up, a tap leaves the FLIR camera where it is.
            GearHatch.gearIsOn = false;
            Tap(new Vector2(540f, 410f));
            Engine.Run(10);
            Assert.Equal(Vector3.zero, views.FlirCamera.transform.position);
        }

        // Builds the cameras and the camera button that Flir_script finds by name, as a level holds them.
        private static Flir_script BuildViews(string vehicle = "apache")
        {
            // The vehicle choice is passed through PlayerPrefs under "vehicle".
            PlayerPrefs.SetString("vehicle", vehicle);
            // These statics outlive each test, so every build clears what an earlier test may have
            // set.
            Pause_script.pauseValue = false;
            helicopter_script.crashedHelicopter = false;
            helicopter_script.accelerator = Vector3.zero;
            GUI_FLIR_tutorial.pause_camera_switch = false;
            Texture_change.noc = false;
            target_helfires.locked = false;
            target_helfires.targetPos = null;
            GUI_gun.shooting = false;
            // The objects carry the names Flir_script looks up. The FLIR camera also gets the
            // grayscale effect and an Animation.
            Make("main_Camera", typeof(Camera)).tag = "MainCamera";
            Make("Cockpit_camera", typeof(Camera));
            Make("Flir_camera", typeof(Camera), typeof(GrayscaleEffect), typeof(Animation));
            Make("Cockpit_camera_model");
            var views = Make("Camera_BTN", typeof(Image), typeof(AudioSource), typeof(Flir_script)).GetComponent<Flir_script>();
            // One step lets the new scripts run before the caller presses anything.
            Engine.Step();
            return views;
        }

        private static void Press(Flir_script views)
        {
            // The step after CameraChange lets scripts that react each frame catch up before the
            // caller checks them.
            views.CameraChange();
            Engine.Step();
        }

        private static string CamerasOn(Flir_script views)
        {
            // Gives the names of the cameras whose object is active and whose Camera is enabled,
            // in third, cockpit, FLIR order and separated by spaces. The result is empty if none
            // is on.
            return string.Join(" ", new[] { views.ThirdPersonCamera, views.CockpitCamera, views.FlirCamera }
                .Where(c => c.activeInHierarchy && c.GetComponent<Camera>().enabled).Select(c => c.name));
        }

        private static GameObject Part(System.Collections.Generic.List<GameObject> parts, string name)
        {
            // Adding the new part to the list lets Visible report it.
            var go = Make(name);
            parts.Add(go);
            return go;
        }

        private static string Visible(System.Collections.Generic.List<GameObject> parts)
        {
            // A part counts as shown if it is active and either has no Image or has an enabled
            // one.
            return string.Join(" ", parts.Where(p => p.activeInHierarchy && (p.GetComponent<Image>() == null || p.GetComponent<Image>().enabled))
                .Select(p => p.name).OrderBy(n => n, StringComparer.Ordinal));
        }

        // Adds a script whose Awake reads its inspector fields, setting them first as the scene does.
        private static T Attach<T>(GameObject go, Action<T> set) where T : Component
        {
            // A component added to an inactive object waits for activation to run Awake, so the
            // fields are set in between.
            go.SetActive(false);
            var c = go.AddComponent<T>();
            set(c);
            go.SetActive(true);
            return c;
        }

        private static GameObject Point(string name, float x)
        {
            var go = Make(name);
            // The point's x alone tells the points apart in position checks.
            go.transform.position = new Vector3(x, 0f, 0f);
            return go;
        }

        private static void Drag(Vector2 at, Vector2 delta)
        {
            // A single moved touch with the given delta lasts one step and is then cleared, so the
            // drag applies once.
            Engine.SetTouches(new Touch { position = at, deltaPosition = delta, phase = TouchPhase.Moved });
            Engine.Step();
            Engine.SetTouches();
        }

        // How far one frame of the given sideways tilt turns the FLIR aim, from the centre.
        private static float AimTurn(float tilt)
        {
            // Starting from zero and clearing the tilt after the step isolates one frame's turn.
            MouseLook.rotationX = 0f;
            helicopter_script.accelerator = new Vector3(tilt, 0f, 0f);
            Engine.Step();
            helicopter_script.accelerator = Vector3.zero;
            return MouseLook.rotationX;
        }
    }
}
