/*
 * Covers the tutorial hints, the menu's help, link and other-sims buttons, the in-app purchase
 * calls and the landing achievements. Each test builds only the objects it needs with the builders
 * at the bottom, then drives them with taps, clicks in GUI coordinates, direct calls to button
 * methods or moved bodies, and steps frames. Timings are counted at 50 frames a second, as the 400
 * frames for 8 s in the entering-note test show. Results are read from static flags, GUITexture
 * enabled state and alpha, PlayerPrefs, the engine's lists of drawn lines and opened links,
 * console output captured by Logged, and the KTGameCenter and KTInApp records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>J4 tutorial, J5 menu extras, J6 in-app purchases, J7 achievements.</summary>
    public class MenuExtrasTests : Host
    {
        // ---------- J4 Tutorial ----------

        [Fact]
        public void TutorialButtonTogglesAndTutorialStartLoadsTheVehiclesTutorialLevel()
        {
            // Both statics are cleared so a value left by another test cannot change the level
            // name asserted below.
            simulation_btn.flySimulation = false;
            Resolution_script.lowRes = false;
            PlayerPrefs.SetString("vehicle", "apache");
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            // The tutorial button sits at the screen centre, so taps at ScreenPoint(0.5, 0.5) land
            // on it.
            var tutorial = TutorialButton();
            var info = Make("ControlsInfo", typeof(Image), typeof(AudioSource)).AddComponent<ControlsInfo>();
            Engine.Step();
            // After the first frame the tutorial is expected to be on by default.
            Assert.True(Tutorial.tutorialOn);

            Tap(ScreenPoint(0.5f, 0.5f));
            Assert.False(Tutorial.tutorialOn);
            // Each toggle swaps the button's texture, which is checked by the names Tex gave the
            // two textures.
            Assert.Equal("tutorial_off", tutorial.texture.name);
            Tap(ScreenPoint(0.5f, 0.5f));
            Assert.True(Tutorial.tutorialOn);
            Assert.Equal("tutorial_on", tutorial.texture.name);

            // Tutorial_Start is expected to save tutorial as 1, set temp_load to the saved
            // vehicle's tutorial level and load temp_scene within one frame.
            info.Tutorial_Start();
            Engine.Step();
            Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
            Assert.Equal("Level_11_apache_tutorial", Menu_controls.temp_load);
            Assert.Equal("temp_scene", Application.loadedLevelName);
        }

        [Fact]
        public void HoverStartsTheHintChainAndEachHintShowsAloneAfterThePreviousHides()
        {
            // A height of 20 keeps the helicopter well clear of the ground while the hint chain
            // runs.
            var hover = Flight(20f, 0.5f);
            TutorialButton();
            var hints = new (string, GUITexture)[]
            {
                ("views", Hint<Views_NOTE>()), ("accel", Hint<accelerometer_note>()), ("tilt", Hint<NOTE_Tilt>()),
                ("tilt_side", Hint<tilt_note_side>()), ("pedals", Hint<Pedals_NOTE>()), ("waypoint", Hint<Waypoint_NOTE>()),
                ("map", Hint<Map_note>()), ("cockpit", Hint<NOTE_cockpit>()),
            };
            // 100 frames (2 s) with hover off show that the chain does not start on its own.
            Engine.Run(100);
            Assert.DoesNotContain(hints, h => h.Item2.enabled);

            hover.Autohover_BTN();
            // Once hover is engaged the first hint waits: it is still hidden at 70 frames (1.4 s)
            // and shown by 80 frames (1.6 s).
            Engine.Run(70);
            Assert.False(hints[0].Item2.enabled);
            Engine.Run(10);
            Assert.True(hints[0].Item2.enabled);

            var order = new List<string> { "views" };
            // 4000 frames is 80 s; on every frame at most one hint may be on, and only a change of
            // the shown hint is added to order, so gaps between hints are allowed and a hint that
            // stays on is not counted twice.
            for (int i = 0; i < 4000; i++)
            {
                Engine.Step();
                var shown = hints.Where(h => h.Item2.enabled).Select(h => h.Item1).ToList();
                Assert.True(shown.Count <= 1, string.Join(",", shown));
                if (shown.Count == 1 && shown[0] != order.Last()) order.Add(shown[0]);
            }
            // order must equal the array exactly, all eight hints from views to cockpit, so a
            // skipped or swapped hint fails here.
            Assert.Equal(hints.Select(h => h.Item1), order);
            // The last hint is expected to set the static cockpit_note_gone as it goes.
            Assert.True(NOTE_cockpit.cockpit_note_gone);
        }

        [Fact]
        public void TutorialSwitchedOffInTheMenuKeepsEveryHintHidden()
        {
            // The tutorial is switched off in the menu first; its static flag outlives the button
            // and is the state the flight's hints are expected to read.
            TutorialButton();
            Engine.Step();
            Tap(ScreenPoint(0.5f, 0.5f));
            Assert.False(Tutorial.tutorialOn);

            var hover = Flight(20f, 0.5f);
            var hints = new[] { Hint<Hover_note>(), Hint<Views_NOTE>(), Hint<accelerometer_note>(), Hint<NOTE_Tilt>() };
            Engine.Run(50);
            hover.Autohover_BTN();
            // Hover being on starts the chain in the test above; here every hint must stay hidden
            // through 1000 frames (20 s).
            Assert.True(Hover.hoverIsOn);
            for (int i = 0; i < 1000; i++)
            {
                Engine.Step();
                Assert.DoesNotContain(hints, h => h.enabled);
            }
        }

        [Fact]
        public void HoverHintShowsAboveTheGroundUntilHoverIsEngaged()
        {
            // Flight(0.9) puts the body at y 1.9 over ground whose top is at y 0, too low for the
            // hover hint.
            var hover = Flight(0.9f, 0.5f);
            TutorialButton();
            var note = Hint<Hover_note>();
            Engine.Run(20);
            Assert.False(note.enabled);

            // Lifting the body to y 20 clears the height the hint needs, and two frames later it
            // is on.
            Player().transform.position = new Vector3(0f, 20f, 0f);
            Engine.Run(2);
            Assert.True(note.enabled);
            hover.Autohover_BTN();
            Engine.Run(2);
            // Engaging hover hides the hint again within two frames.
            Assert.False(note.enabled);
        }

        [Fact]
        public void FadingHintsFollowHeightHoverPedalsSpeedAndView()
        {
            // These hints show by alpha rather than enabled, and leave by being destroyed, which
            // UnityEngine.Object's == reports as null in the asserts below.
            var hover = Flight(5f, 0.5f);
            var body = Player().GetComponent<Rigidbody>();
            // touched is a static, cleared so a pedal press from an earlier test is not counted.
            GUI_tail_rotor_negative.touched = false;
            var pedal = Make("pedal_right", typeof(Image)).AddComponent<GUI_tail_rotor>();
            var hoverNote = Hint<NOTE_hover>();
            var pedals = Hint<NOTE_pedals>();
            var control = Hint<NOTE_control>();
            var views = Hint<NOTE_views>();
            var pan = Hint<NOTE_pan>();
            var refuel = Hint<NOTE_refuel>();
            var flir = Hint<GUI_FLIR_tutorial>();
            var all = new[] { hoverNote, pedals, control, views, pan, refuel, flir };

            Engine.Run(200);                                    // 5 units up: below the hover hint's 10
            Assert.All(all, h => Assert.Equal(0f, h.color.a));

            body.transform.position = new Vector3(0f, 20f, 0f); // climb
            Engine.Run(200);
            Assert.True(hoverNote.color.a > 0.95f);
            // Only the hover hint fades in; every later hint in the chain waits at alpha 0.
            Assert.All(all.Skip(1), h => Assert.Equal(0f, h.color.a));

            hover.Autohover_BTN();                               // hover on: hover hint goes, pedals hint comes
            Engine.Run(200);
            Assert.True(hoverNote == null);
            Assert.True(pedals.color.a > 0.95f);
            Assert.Equal(0f, control.color.a);

            pedal.Pedal_Right_Start();                           // a pedal: pedals hint goes, controls hint comes
            Engine.Run(200);
            pedal.Pedal_Right_Stop();
            Assert.True(pedals == null);
            Assert.True(control.color.a > 0.95f);
            Assert.Equal(0f, views.color.a);

            body.velocity = new Vector3(20f, 0f, 0f);            // 60 on the speed readout (kinematic: it stays put)
            Engine.Run(200);
            Assert.True(control == null);
            Assert.True(views.color.a > 0.95f);

            // Setting inFlir to true stands for switching to the camera view.
            Flir_script.inFlir = true;                           // the camera view: views hint goes
            Engine.Run(300);
            Assert.True(views == null);
            Assert.Equal(0f, pan.color.a);                       // the pan hint waits outside the camera
            Flir_script.inFlir = false;
            Engine.Run(150);
            Assert.True(pan.color.a > 0.95f);
            Assert.Equal(0f, refuel.color.a);
            // Within 400 frames the pan hint goes and refuel shows; after another 400, refuel
            // gives way to the FLIR hint.
            Engine.Run(400);
            Assert.True(pan == null);
            Assert.True(refuel.color.a > 0.95f);
            Engine.Run(400);
            Assert.True(refuel == null);
            Assert.True(flir.color.a > 0.95f);
            // The FLIR hint is expected to raise pause_camera_switch as it shows.
            Assert.True(GUI_FLIR_tutorial.pause_camera_switch);
        }

        [Fact]
        public void CalibrateNoteLeadsToTheRotorNoteWhichGoesAtItsRotorSpeed()
        {
            // A rotor speed of zero at height 0.9 gives a grounded, stopped helicopter for the
            // calibrate and rotor notes.
            Flight(0.9f, 0f);
            TutorialButton();
            // Both pause statics are cleared so a paused state left by another test cannot hold
            // the notes back.
            Pause_script.pauseValue = false;
            GUI_pause_note.guiPauseNotePaused = false;
            var calibrate = Hint<GUI_calibrate_note>();
            var rotor = Hint<GUI_rotor_note>();
            // The calibrate note is on at 300 frames (6 s) and gives way to the rotor note by 360
            // frames (7.2 s).
            Engine.Run(300);
            Assert.True(calibrate.enabled);
            Assert.False(rotor.enabled);
            Engine.Run(60);
            Assert.False(calibrate.enabled);
            Assert.True(rotor.enabled);

            // Raising the static rotor speed to 0.4 hides the rotor note on the next frame and
            // sets its cancel flag.
            helicopter_script.rotor_Velocity = 0.4f;
            Engine.Step();
            Assert.False(rotor.enabled);
            Assert.True(GUI_rotor_note.guiRotor_note_cancel);
        }

        // The pause note's level with the tutorial switched off in the menu: the game runs on.
        [Fact]
        public void PauseNoteLevelWithTheTutorialOffDoesNotFreezeTheGame()
        {
            TutorialButton();
            Engine.Step();
            Tap(ScreenPoint(0.5f, 0.5f));
            Assert.False(Tutorial.tutorialOn);

            // The hook runs for any level that loads, so Nevada1 arrives holding only the pause
            // note.
            Engine.LevelLoaded = level => Make("GUI_pause_note", typeof(GUITexture), typeof(GUI_pause_note));
            Application.LoadLevel("Nevada1");
            StepUntilLoaded("Nevada1");
            // After 300 frames (6 s), timeScale is still 1 and the note's paused flag is false,
            // because the tutorial was switched off.
            Engine.Run(300);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(GUI_pause_note.guiPauseNotePaused);
        }

        // Mission 28's note on crossing into the zone: 2 s later it shows and fades out over 8 s, then goes.
        [Fact]
        public void EnteringNoteFadesOutOnceAfterTheZoneIsEntered()
        {
            // splneno is a static on the mission script, cleared before the zone is built.
            Complete_mission_28.splneno = false;
            var zone = Make("entering_trigger", typeof(Collider), typeof(entering_trigger));
            zone.GetComponent<Collider>().isTrigger = true;
            var note = Make("entering_note", typeof(GUITexture), typeof(entering_note));
            note.GetComponent<entering_note>().tex = Tex("entering");
            // The body is named "Collider" and has gravity off, so it stays where it is placed:
            // outside at z -10, at the origin inside the zone for one frame, then out at z 10.
            var heli = Make("Collider", typeof(Rigidbody), typeof(Collider));
            heli.GetComponent<Rigidbody>().useGravity = false;
            heli.transform.position = new Vector3(0f, 0f, -10f);
            Engine.Run(5);
            heli.transform.position = Vector3.zero;               // into the zone
            Engine.Step();
            heli.transform.position = new Vector3(0f, 0f, 10f);
            var tex = note.GetComponent<GUITexture>();

            Engine.Run(400);                                    // 8 s: 2 s on, three quarters of the fade
            Assert.True(tex.enabled);
            // Alpha is checked against a range rather than a single value, with about a quarter of
            // the fade still to go at this point.
            Assert.InRange(tex.color.a, 0.1f, 0.4f);
            Engine.Run(125);                                    // 10.5 s: faded out
            Assert.True(tex.color.a < 0.05f);
            Engine.Run(100);                                    // 12.5 s: gone
            Assert.False(tex.enabled);
            // 500 more frames (10 s) check that the note does not come back.
            Engine.Run(500);
            Assert.False(tex.enabled);
        }

        // ---------- J5 Menu extras ----------

        [Fact]
        public void HelpButtonShowsTheHelpAndOtherSimsPanelOpensTheStoreLinks()
        {
            // A saved first_launch_v1 of 1 marks the help as already seen, so the overlay starts
            // hidden and only the button shows it.
            PlayerPrefs.SetInt("first_launch_v1", 1);
            var overlay = HelpMenu().GetComponent<Image>();
            OtherSimsPanel();
            Engine.Step();
            Assert.False(overlay.enabled);

            // The help button is placed at viewport (0.9, 0.9), the top right.
            Tap(ScreenPoint(0.9f, 0.9f));
            Assert.True(overlay.enabled);

            // The other-sims button at (0.9, 0.1) opens the panel, whose background then appears
            // among the drawn lines.
            Tap(ScreenPoint(0.9f, 0.1f));
            Assert.Contains("GUITexture other_sims_background ", Engine.Shown);
            // A tap on the first store button in the open panel opens exactly one link.
            Tap(ScreenPoint(0.37f, 0.47f));
            Assert.Equal(new[] { "https://itunes.apple.com/gb/app/apache-3d-sim/idAPACHE_APP_ID?mt=8" }, Engine.OpenedUrls);
        }

        [Fact]
        public void LinkButtonsOpenTheirAddresses()
        {
            // productName and identifier are set to different values so the rate link can show
            // which one it is built from.
            Application.productName = "Heli Sim";            // the display title; the store knows the package id
            Application.identifier = "com.example.heli";
            Place(Make("Base", typeof(GUITexture)), 0.1f, 0.1f).AddComponent<Base>();
            Engine.Step();
            // A tap at the centre misses the base button at (0.1, 0.1) and opens nothing.
            Tap(ScreenPoint(0.5f, 0.5f));
            Assert.Empty(Engine.OpenedUrls);
            Tap(ScreenPoint(0.1f, 0.1f));
            Assert.Equal(new[] { "http://www.flightsim.example/" }, Engine.OpenedUrls);

            Engine.OpenedUrls.Clear();
            // These three are called directly rather than tapped; the page call is expected to
            // open two links, the app address first, making four in all.
            new GameObject("twitter").AddComponent<Twitter>().Twitter_Follow();
            new GameObject("rate").AddComponent<RateTheApp>().Rate_The_App();
            new GameObject("facebook").AddComponent<Facebook_page>().OpenFacebookPage();
            Assert.Equal(new[]
            {
                "https://twitter.com/ExampleStudio",
                "market://details?id=com.example.heli",
                "fb://profile/0000000000000000",
                "https://www.facebook.com/sampleflightgame",
            }, Engine.OpenedUrls);
        }

        [Theory]
        [InlineData(2048, "apache-sim-hd/idAPACHE_HD_APP_ID", "black-shark-hd-for-ipad/idBLACK_SHARK_HD_APP_ID")]
        public void OtherSimsLinksAnswerOnlyWhileThePanelIsOpen(int width, string apache, string blackShark)
        {
            // The expected store ids depend on the screen width, and 2048 wide gives the HD pages.
            Screen.width = width;
            Screen.height = 768;
            OtherSimsPanel();
            Engine.Step();
            // Taps on the store buttons before the panel opens must open nothing and leave
            // other_Sims false.
            Tap(ScreenPoint(0.37f, 0.47f));
            Tap(ScreenPoint(0.37f, 0.6f));
            Assert.Empty(Engine.OpenedUrls);
            Assert.False(OtherSims.other_Sims);

            Tap(ScreenPoint(0.9f, 0.1f));
            Assert.True(OtherSims.other_Sims);
            Assert.Contains("GUITexture other_sims_briefing ", Engine.Shown);
            // With the panel open, the same two taps open the first sim's page and then the
            // second's.
            Tap(ScreenPoint(0.37f, 0.47f));
            Tap(ScreenPoint(0.37f, 0.6f));
            Assert.Equal(2, Engine.OpenedUrls.Count);
            Assert.Contains(apache, Engine.OpenedUrls[0]);
            Assert.Contains(blackShark, Engine.OpenedUrls[1]);

            // A second tap on the other-sims button closes the panel and stops its background from
            // being drawn.
            Tap(ScreenPoint(0.9f, 0.1f));
            Assert.False(OtherSims.other_Sims);
            Assert.DoesNotContain("GUITexture other_sims_background ", Engine.Shown);
        }

        [Fact]
        public void HelpShowsByItselfOnFirstLaunchOnlyAndItsCloseButtonHidesIt()
        {
            // No first_launch_v1 is saved here, so the overlay is expected to show by itself on
            // the first frame.
            var note = HelpMenu();
            Engine.Step();
            Assert.True(note.GetComponent<Image>().enabled);
            // Restore_NOTE is the overlay's close button.
            note.Restore_NOTE();
            Engine.Step();
            Assert.False(note.GetComponent<Image>().enabled);
            Tap(ScreenPoint(0.9f, 0.9f));
            Assert.True(note.GetComponent<Image>().enabled);

            // PlayerPrefs survive a level load, so the rebuilt menu is expected to find the launch
            // recorded and keep the help hidden.
            Application.LoadLevel("Main_menu");                 // the next time the menu opens
            Engine.Step();
            note = HelpMenu();
            Engine.Step();
            Assert.False(note.GetComponent<Image>().enabled);
        }

        // ---------- J6 In-app purchases ----------

        [Fact]
        public void BuyApacheReachesTheStoreAndEndsInTheFailedHandler()
        {
            var inApp = InAppCall();
            // 55 frames (1.1 s) is past the one second after which the call is expected to fill
            // the product list.
            Engine.Run(55);
            // 20 ids are expected, with apache_v1 third at index 2.
            Assert.Equal(20, KTInApp.SharedController().ProductIds.Length);
            Assert.Equal("apache_v1", KTInApp.SharedController().ProductIds[2]);

            // Click takes GUI coordinates with y running down, so on a 768-high screen guiY 125
            // becomes screen y 643; the store answers the purchase with a failure, so only the
            // failed handler logs and no sound plays.
            string log = Logged(() => Click(150f, 125f));
            Assert.Contains("purchase failed with error purchase of apache_v1", log);
            Assert.DoesNotContain("success", log);
            Assert.False(inApp.isPlaying);
        }

        [Theory]
        [InlineData(225f, "purchase failed with error purchase of ka50_v1")]
        [InlineData(325f, "restore failed with error")]
        [InlineData(425f, "purchase failed with error purchase of tiger_v1")]
        public void EachStoreButtonReachesTheStore(float guiY, string expected)
        {
            var inApp = InAppCall();
            Engine.Run(55);
            // The buttons sit 100 apart in GUI y: 125 and 225 buy the first two products, 325
            // restores and 425 buys the last.
            string log = Logged(() => Click(150f, guiY));
            Assert.Contains(expected, log);
            Assert.False(inApp.isPlaying);
        }

        [Fact]
        public void HandlersListenOnlyFromOneSecondAfterEnablingUntilDisabled()
        {
            var inApp = InAppCall();
            // 40 frames (0.8 s) is before the one second, so the list is empty, a click logs
            // nothing and a reported success plays no sound.
            Engine.Run(40);
            Assert.Empty(KTInApp.SharedController().ProductIds);
            Assert.Equal("", Logged(() => Click(150f, 125f)));
            KTInApp.SharedController().ReportSuccessForTest("apache_v1");
            Assert.False(inApp.isPlaying);

            // 15 more frames bring the total to 55 (1.1 s); disabling the component then must stop
            // the handler from hearing the success.
            Engine.Run(15);
            inApp.GetComponent<InApp_call>().enabled = false;
            KTInApp.SharedController().ReportSuccessForTest("apache_v1");
            Assert.False(inApp.isPlaying);
        }

        [Theory]
        [InlineData("ka50_v1", false, true)]
        [InlineData("apache_v1", true, true)]
        [InlineData("ka50_v1", true, false)]
        public void OnlyAReportedSuccessPlaysTheSoundAndARestoreOnlyForApache(string product, bool restored, bool sound)
        {
            var inApp = InAppCall();
            Engine.Run(55);
            string log = Logged(() => KTInApp.SharedController().ReportSuccessForTest(product, restored));
            // The log names the kind and the product, and the sound plays only for a purchase
            // success or for a restore of apache_v1.
            Assert.Contains((restored ? "restore" : "purchase") + " success of " + product, log);
            Assert.Equal(sound, inApp.isPlaying);
        }

        // ---------- J7 Achievements ----------

        [Fact]
        public void BoatLandingEarnsItsAchievementOnce()
        {
            // AchievementLevel starts at 120 points; the boat landing adds 80, for the 200
            // expected below.
            var sound = AchievementLevel(120);
            var heli = Helicopter("Collider", 0f);
            Make("boat_pad", typeof(Collider), typeof(AudioSource)).AddComponent<lod_land_trigger>().GetComponent<Collider>().isTrigger = true;

            Land(heli, 0f);
            Assert.Equal(200, PlayerPrefs.GetInt("achievement_points"));
            Assert.Equal(1, PlayerPrefs.GetInt("Land_on_boat"));
            Assert.True(sound.isPlaying);
            var center = KTGameCenter.SharedCenter();
            // Exactly one achievement and one score are submitted, the score being the new point
            // total on the achievement_points board.
            Assert.Equal("boat_landing", Assert.Single(center.SubmittedAchievements).achievementId);
            var score = Assert.Single(center.SubmittedScores);
            Assert.Equal(200, score.score);
            Assert.Equal("achievement_points", score.leaderboardId);

            // Land lifts the body clear before this second landing, so it is a fresh entry; the
            // points and the submissions must not change.
            Land(heli, 0f);
            Assert.Equal(200, PlayerPrefs.GetInt("achievement_points"));
            Assert.Single(center.SubmittedAchievements);
            Assert.Single(center.SubmittedScores);
        }

        [Theory]
        [InlineData("wheel_colliderL", 0.3f, false, 200)]
        [InlineData("Collider", 0.5f, false, 120)]
        [InlineData("Collider", 0.3f, true, 120)]
        [InlineData("crate", 0.3f, false, 120)]
        public void BoatLandingCountsOnlySlowUncrashedFirstTouchesByTheHelicopter(string part, float rotor, bool crashed, int points)
        {
            AchievementLevel(120);
            // When the landing body has another name, a bare object named "Collider" is still
            // made, so the level holds one either way.
            if (part != "Collider") Make("Collider");
            var heli = Helicopter(part, 0f);
            Make("boat_pad", typeof(Collider), typeof(AudioSource)).AddComponent<lod_land_trigger>().GetComponent<Collider>().isTrigger = true;
            // A rotor at 0.3 with no crash is the counting case; a rotor at 0.5, a crash or a body
            // named crate leave the points at 120.
            helicopter_script.rotor_Velocity = rotor;
            helicopter_script.crashedHelicopter = crashed;
            Land(heli, 0f);
            Assert.Equal(points, PlayerPrefs.GetInt("achievement_points"));
            // A score is submitted only when the landing counted, that is when the points reach
            // 200.
            Assert.Equal(points == 200 ? 1 : 0, KTGameCenter.SharedCenter().SubmittedScores.Count);
        }

        [Fact]
        public void WaterLandingEarnsItsAchievementOnceAndMarksTheHelicopterUnderwater()
        {
            // The water landing starts from 40 and adds the same 80, giving 120.
            var sound = AchievementLevel(40);
            var heli = Helicopter("Collider", 0f);
            Make("water", typeof(Collider)).AddComponent<more_collider>();
            // underwater is a static that is false before any landing.
            Assert.False(more_collider.underwater);

            Land(heli, 0f);
            Assert.True(more_collider.underwater);
            Assert.Equal(120, PlayerPrefs.GetInt("achievement_points"));
            Assert.Equal(1, PlayerPrefs.GetInt("water_land"));
            Assert.True(sound.isPlaying);
            Assert.Equal("water_land", Assert.Single(KTGameCenter.SharedCenter().SubmittedAchievements).achievementId);

            Land(heli, 0f);
            Assert.Equal(120, PlayerPrefs.GetInt("achievement_points"));
            Assert.Single(KTGameCenter.SharedCenter().SubmittedScores);
        }

        [Fact]
        public void GameCenterAndAchievementsReadTheSavedCounters()
        {
            // Each saved counter is expected to be copied into GameCenter's statics on the first
            // frame.
            PlayerPrefs.SetInt("achievement_points", 280);
            PlayerPrefs.SetInt("crashes", 3);
            PlayerPrefs.SetInt("destroyed_vehicles", 12);
            PlayerPrefs.SetInt("destroyed_buildings", 7);
            PlayerPrefs.SetInt("hellfire_Hit_vehicle", 1);
            // The two flags start opposite to what the saved values give (hellfireHit false with a
            // saved 1, rocketHit true with nothing saved), so the asserts show both are read from
            // PlayerPrefs.
            _Achievement.hellfireHit = false;
            _Achievement.rocketHit = true;
            Make("GameCenter").AddComponent<GameCenter>();
            Make("_Achievements", typeof(AudioSource)).AddComponent<_Achievement>();
            Engine.Step();
            Assert.Equal(new[] { 280, 3, 12, 7 }, new[] { GameCenter.leaderBoard, GameCenter.crashes, GameCenter.vehicles, GameCenter.buildings });
            Assert.Equal(280, _Achievement.previous_points);
            Assert.True(_Achievement.hellfireHit);
            Assert.False(_Achievement.rocketHit);
        }

        // ---------- builders ----------

        static Vector2 ScreenPoint(float x, float y) { return new Vector2(x * Screen.width, y * Screen.height); }

        /// <summary>A click on an OnGUI button at a point given in GUI coordinates (y down).</summary>
        static void Click(float guiX, float guiY) { Tap(new Vector2(guiX, Screen.height - guiY)); }

        static string Logged(Action action)
        {
            // The current writer is kept so the finally can put it back even if the action throws,
            // leaving later console output intact.
            TextWriter old = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try { action(); } finally { Console.SetOut(old); }
            // Returns everything written during the action, which is empty if nothing was written.
            return log.ToString();
        }

        /// <summary>A 100 x 50 GUITexture centred at a viewport point.</summary>
        static GameObject Place(GameObject go, float x, float y)
        {
            // A GUITexture's position is in viewport units from 0 to 1, so x and y go straight
            // into the transform, and the pixel inset then centres a 100 by 50 box on that point.
            go.transform.position = new Vector3(x, y, 0f);
            go.GetComponent<GUITexture>().pixelInset = new Rect(-50f, -25f, 100f, 50f);
            return go;
        }

        /// <summary>The menu's tutorial button at the screen centre, its textures set before Awake as the scene sets them.</summary>
        static GUITexture TutorialButton()
        {
            // The object stays inactive while its components are added, so Tutorial wakes only at
            // SetActive(true), after both textures are set.
            var go = new GameObject("Tutorial");
            go.SetActive(false);
            Place(go.AddComponent<GUITexture>().gameObject, 0.5f, 0.5f);
            go.AddComponent<AudioSource>();
            var t = go.AddComponent<Tutorial>();
            t.tutorialOntex = Tex("tutorial_on");
            t.tutorialOfftex = Tex("tutorial_off");
            go.SetActive(true);
            return go.GetComponent<GUITexture>();
        }

        static GUITexture Hint<T>() where T : MonoBehaviour
        {
            // Each hint gets its own object named after its script type, and the GUITexture is
            // returned for the asserts.
            return Make(typeof(T).Name, typeof(GUITexture)).AddComponent<T>().GetComponent<GUITexture>();
        }

        /// <summary>
        /// Finds by name the body that Flight built.
        /// </summary>
        static GameObject Player() { return GameObject.Find("player_Helicopter"); }

        /// <summary>A flight level's ground, helicopter body and gauges (height by raycast), with the rotor at the given speed and the hover button.</summary>
        static Hover Flight(float height, float rotor)
        {
            // The rotor speed and crash flag are statics that the hints read; inThird true and
            // inFlir false start in the outside view.
            helicopter_script.rotor_Velocity = rotor;
            helicopter_script.crashedHelicopter = false;
            Flir_script.inFlir = false;
            Flir_script.inThird = true;
            var ground = Make("ground", typeof(Collider));
            // The ground is a 1000 by 1000 slab one unit thick, centred at y -0.5, so its top is
            // at y 0.
            ground.transform.localScale = new Vector3(1000f, 1f, 1000f);
            ground.transform.position = new Vector3(0f, -0.5f, 0f);
            var player = Make("player_Helicopter", typeof(Rigidbody));
            // Kinematic keeps the body where the test puts it: it does not fall, and a velocity
            // set on it only feeds the speed readout.
            player.GetComponent<Rigidbody>().isKinematic = true;
            player.transform.position = new Vector3(0f, height + 1f, 0f);
            var gauges = new GameObject("gauges");
            // The gauges object stays inactive while player_gameobject is set, so the gauge script
            // wakes with the player already assigned.
            gauges.SetActive(false);
            gauges.AddComponent<Dashboard_Gauges_Script>().player_gameobject = player;
            gauges.SetActive(true);
            return Make("hover_btn", typeof(Image), typeof(AudioSource)).AddComponent<Hover>();
        }

        static AudioSource InAppCall()
        {
            // The shared controller is initialised before the call component is made.
            KTInApp.SharedController().InitializeInApps(null, null, false, false);
            return Make("InApp", typeof(AudioSource)).AddComponent<InApp_call>().GetComponent<AudioSource>();
        }

        /// <summary>The menu's help button (top right) and the help overlay.</summary>
        static NOTE_help HelpMenu()
        {
            // The help button is a GUITexture at the top right; the overlay is a UI Image whose
            // enabled state the tests read.
            Place(Make("help_button", typeof(GUITexture)), 0.9f, 0.9f).AddComponent<help_button>();
            return Make("NOTE_help", typeof(Image)).AddComponent<NOTE_help>();
        }

        /// <summary>The menu's other-sims button (bottom right), its panel and the two store buttons.</summary>
        static void OtherSimsPanel()
        {
            Place(Make("other_sims", typeof(GUITexture)), 0.9f, 0.1f).AddComponent<OtherSims>();
            Make("other_sims_background", typeof(GUITexture)).AddComponent<GUI_OtherSims_background>();
            Make("other_sims_briefing", typeof(GUITexture)).AddComponent<GUI_OtherSims_briefing>();
            Place(Make("apache_info", typeof(GUITexture)), 0.37f, 0.47f).AddComponent<OtherSims_ApacheInfo>();
            Place(Make("black_shark_info", typeof(GUITexture)), 0.37f, 0.6f).AddComponent<OtherSims_BlackSharkInfo>();
        }

        /// <summary>A level with the achievements object, the saved points and a slow, uncrashed rotor; the Game Center record cleared.</summary>
        static AudioSource AchievementLevel(int points)
        {
            // The records are reached through SharedCenter and kept from call to call, so they are
            // cleared here before the submissions are counted.
            KTGameCenter.SharedCenter().SubmittedAchievements.Clear();
            KTGameCenter.SharedCenter().SubmittedScores.Clear();
            // A mission number of 0 and a rotor at 0.3 with no crash are the slow, safe touch that
            // the landing tests count.
            target_waypoint.missionNr = 0;
            helicopter_script.rotor_Velocity = 0.3f;
            helicopter_script.crashedHelicopter = false;
            PlayerPrefs.SetInt("achievement_points", points);
            // The achievements object's audio source is returned, which the tests expect to play
            // when an achievement is earned.
            return Make("_Achievements", typeof(AudioSource)).GetComponent<AudioSource>();
        }

        static GameObject Helicopter(string name, float x)
        {
            // A Rigidbody uses gravity by default, so Land can drop this body onto the pad.
            var heli = Make(name, typeof(Rigidbody), typeof(Collider));
            heli.transform.position = new Vector3(x, 10f, 0f);
            return heli;
        }

        /// <summary>Drops the helicopter from just above a 1 x 1 x 1 box at (x, 0, 0) through the physics step, after lifting it clear.</summary>
        static void Land(GameObject heli, float x)
        {
            var body = heli.GetComponent<Rigidbody>();
            // Raising the body to 10 and stepping one frame there ends any contact from an earlier
            // landing, so the next drop enters the trigger again.
            heli.transform.position = new Vector3(x, 10f, 0f);
            body.velocity = Vector3.zero;
            Engine.Step();
            // From 1.2 the body falls toward a box whose top is at 0.5, and 20 frames (0.4 s) give
            // it time to reach it.
            heli.transform.position = new Vector3(x, 1.2f, 0f);
            Engine.Run(20);
        }
    }
}
