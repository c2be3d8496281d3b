/*
 * Builds mission levels in a test engine and checks how their waypoints, mission events, notices
 * and end screens behave. LoadMission registers an Engine.LevelLoaded callback that creates the
 * scene when the named level loads: a camera, a helicopter with a child collider, three waypoint
 * zones, a refuel pad, the target_waypoint guide and the complete and failed banners. The optional
 * extra callback then adds each mission's own objects. Objective and Failure run inside that
 * callback and return actions that the test calls later. FlyInto moves the helicopter by setting
 * its velocity each frame. Assertions read static flags, PlayerPrefs, Engine.Shown, Drawn and the
 * loaded level name.
 */
using System;
using System.Linq;
using System.Reflection;
using SOLDANOR;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>J18–J21: waypoints, mission events, mission complete and mission failed, on mission levels built as the levels hold them.</summary>
    public class MissionTests : Host
    {
        // J18: in mission 0 flying into waypoint1, then waypoint2, moves the guidance marker on to the next waypoint.
        [Fact]
        public void WaypointsAdvanceAndTheMarkerFollowsThem()
        {
            // LoadMission has already run one step, so this extra step lets target_waypoint read
            // the level name and pick its first target.
            var level = LoadMission("mission0");
            Engine.Step();
            // "mission0" yields mission number 0, and the route starts at waypoint_nr 1, which is
            // wp[0].
            Assert.Equal(0, target_waypoint.missionNr);
            Assert.Equal(1, target_waypoint.waypoint_nr);
            Assert.True(Drawn("DrawTexture target_waypoint waypoint_marker"));
            // The marker must sit exactly at wp[0]'s screen point. MarkerAt reads the guide's
            // private screenPos, and OnScreen projects the same transform through the level's
            // camera.
            Assert.Equal(OnScreen(level, level.wp[0]), MarkerAt(level));

            // FlyInto stops on the frame the route counter reaches 2 and fails the test if that
            // takes more than 2000 frames.
            FlyInto(level, level.wp[0].position, () => target_waypoint.waypoint_nr == 2);
            Engine.Step();
            // Unity's overloaded == reports a destroyed object as null, so this checks that the
            // reached waypoint was removed.
            Assert.True(level.wp[0] == null);
            // The next waypoint's highlight turns its material white. That works only because
            // LoadMission gives each waypoint a Renderer with a Material.
            Assert.Equal(Color.white, level.wp[1].GetComponent<Renderer>().material.color);
            Assert.True(Drawn("DrawTexture target_waypoint waypoint_marker"));
            Assert.Equal(OnScreen(level, level.wp[1]), MarkerAt(level));

            FlyInto(level, level.wp[1].position, () => target_waypoint.waypoint_nr == 3);
            Engine.Step();
            Assert.Equal(Color.white, level.wp[2].GetComponent<Renderer>().material.color);
            Assert.Equal(OnScreen(level, level.wp[2]), MarkerAt(level));
        }

        // J19: in mission 9 the helicopter hovers over the survivor: the hoist goes down with him on it, and the rescue counts after a 10 s hold.
        [Fact]
        public void HoistRescueCompletesAfterItsHold()
        {
            // These are assigned inside the load callback, which runs during LoadMission, so they
            // are set by the time the test body uses them.
            GameObject zone = null, survivor = null, rope = null, soldier = null;
            var level = LoadMission("mission9", l =>
            {
                // Every statement in this callback runs after the base level is built, so l.wp,
                // l.body and l.heli are already filled.
                l.complete.AddComponent<Complete_mission_9>();
                survivor = new GameObject("rescue_target");
                // The rescue zone is a 30-unit trigger centred on the first waypoint.
                zone = Zone("Rescue_trigger", l.wp[0].position, 30f);
                var rescue = zone.AddComponent<Rescue_trigger>();
                // The trigger watches the helicopter's child collider, not the helicopter root.
                rescue.player_collider = l.body;
                rescue.rescue_target = survivor;
                rope = Child(l.heli, "rope");
                rope.AddComponent<Rescue_rope_windDown>();
                var hoist = Child(l.heli, "hoist").AddComponent<Rescue_target_moveDown>();
                // Five chain links, chain0 to chain4, are children of the helicopter, and the
                // hoist holds their transforms in order.
                hoist.chain = Enumerable.Range(0, 5).Select(i => Child(l.heli, "chain" + i).transform).ToArray();
                soldier = Child(hoist.gameObject, "soldier_on_rope");
                hoist.vojak = soldier;
            });
            // The dashboard's static speed is zeroed before the first frame, so the hover over the
            // zone is flown at a reported speed of 0.
            Dashboard_Gauges_Script.rychlostInt = 0;
            Engine.Step();
            // Before the rescue starts, the soldier on the hoist is hidden.
            Assert.False(soldier.activeSelf);

            // FlyInto hands control back on the frame that Rescue_trigger.rescuing becomes true.
            FlyInto(level, zone.transform.position, () => Rescue_trigger.rescuing);
            Engine.Step();
            Assert.True(soldier.activeSelf);
            // The survivor object is destroyed once the rescue starts, so it compares equal to
            // null.
            Assert.True(survivor == null);
            // The rope has been wound down below the helicopter's origin.
            Assert.True(rope.transform.localPosition.y < 0f);

            // The hoist's beep comes a clip's length after the last and plays through, not restarted each frame.
            var beep = zone.GetComponent<AudioSource>();
            // frames counts the steps until the beep first plays, capped at 100. The later Run
            // subtracts this count to keep the total hold at a fixed number of frames.
            int frames = 0;
            for (; frames < 100 && !beep.isPlaying; frames++) Engine.Step();
            Engine.Run(25);
            Assert.True(beep.isPlaying);
            // Zone gives the clip a length of 1 s. After 25 frames the play position should be
            // about half way, at 0.02 s a frame. A restart on each frame would leave it near 0.
            Assert.InRange(beep.time, 0.4f, 0.6f);
            // This brings the frames since rescuing began to 451: one step, frames, 25 and then
            // 425 minus frames. At 0.02 s a frame that is about 9 s, just under the hold.
            Engine.Run(450 - 25 - frames);
            Assert.False(Rescue_trigger.rescued);
            Assert.Equal(1, target_waypoint.waypoint_nr);
            // Sixty more frames take the total to 511, about 10.2 s, which is past the hold.
            Engine.Run(60);
            Assert.True(Rescue_trigger.rescued);
            Engine.Step();
            Assert.False(soldier.activeSelf);
            // After the rescue is counted, the hoist soldier is hidden again and the route moves
            // on to waypoint 2.
            Assert.Equal(2, target_waypoint.waypoint_nr);
        }

        // J20: mission 0 flown from its first waypoint to the refuel pad: progress saved, banner after 2 s, a tap on it goes to the menu.
        [Fact]
        public void MissionZeroCompletesOnThePadAndTheBannerTapReturnsToTheMenu()
        {
            // Mission 0 needs its Complete_mission_0 added to the complete banner's object before
            // the level starts.
            var level = LoadMission("mission0", l => l.complete.AddComponent<Complete_mission_0>());
            FlyInto(level, level.wp[0].position, () => target_waypoint.waypoint1_reached);
            FlyInto(level, level.wp[1].position, () => target_waypoint.waypoint2_reached);
            // The third flight ends on the pad once the completion flag is set, and only then are
            // the saved values checked.
            FlyInto(level, level.pad.transform.position, () => Mission_complete.missionComplete);
            Assert.Equal(1, PlayerPrefs.GetInt("level0"));
            // The default of -1 tells an unset key apart from the stored mission number 0.
            Assert.Equal(0, PlayerPrefs.GetInt("mission_complete", -1));
            // 99 frames is just under 2 s at 0.02 s a frame, so the banner must not be shown yet.
            Engine.Run(99);
            Assert.DoesNotContain("GUITexture Mission_complete mission_complete", Engine.Shown);

            // Two more frames cross the 2 s mark and the banner appears.
            Engine.Run(2);
            Assert.Contains("GUITexture Mission_complete mission_complete", Engine.Shown);
            // Once the banner is up, the guidance marker is no longer drawn.
            Assert.DoesNotContain(Engine.Shown, s => s.StartsWith("DrawTexture target_waypoint"));
            // The tap is aimed at the screen's middle, where Banner places the texture's centred
            // inset.
            Tap(new Vector2(512f, 384f));
            Assert.Equal("temp_scene_menu", Application.loadedLevelName);
            // Returning through the banner stores freeflight as 0, and the default of -1 shows
            // that the key was written.
            Assert.Equal(0, PlayerPrefs.GetInt("freeflight", -1));
        }

        // J21: in mission 11 flying into the city fails the mission; its overlay shows 2 s later and a tap goes to the menu.
        [Fact]
        public void EnteringTheCityFailsTheMissionAndATapReturnsToTheMenu()
        {
            GameObject city = null;
            var level = LoadMission("mission11", l =>
            {
                // City_trigger sits on the helicopter's child collider. The city is a 60-unit
                // trigger at (0, 50, -150), 50 units in front of the camera's start.
                l.body.AddComponent<City_trigger>();
                city = Zone("City_trigger", new Vector3(0f, 50f, -150f), 60f);
            });
            // Five frames with no contact with the city must not fail the mission.
            Engine.Run(5);
            Assert.False(Mission_failed.missionFailed);

            FlyInto(level, city.transform.position, () => Mission_failed.missionFailed);
            // The overlay follows the same 2 s timing as the complete banner: not shown after 99
            // frames, shown after 101.
            Engine.Run(99);
            Assert.DoesNotContain("GUITexture Mission_failed mission_failed", Engine.Shown);
            Engine.Run(2);
            Assert.Contains("GUITexture Mission_failed mission_failed", Engine.Shown);
            Assert.DoesNotContain(Engine.Shown, s => s.StartsWith("DrawTexture target_waypoint"));
            Tap(new Vector2(512f, 384f));
            Assert.Equal("temp_scene_menu", Application.loadedLevelName);
            Assert.Equal(0, PlayerPrefs.GetInt("freeflight", -1));
        }

        // target_waypoint: the mission number and the Apache flag come from the level's name, plain or "LO_"; another name keeps the last ones (7, true).
        [Theory]
        [InlineData("mission0", 0, false)]
        [InlineData("LO_mission0", 0, false)]
        [InlineData("mission3", 3, true)]
        [InlineData("LO_mission22", 22, true)]
        [InlineData("mission35", 35, false)]
        [InlineData("Level_11_apache", 7, true)]
        public void MissionNumberComesFromTheLevelName(string levelName, int missionNr, bool apache)
        {
            // The mission number is preset to 7 so that a name the loader can't parse shows up as
            // the kept value 7.
            target_waypoint.missionNr = 7;
            // Apache is preset to the opposite of the expected result, so the assertion proves the
            // loader wrote it. The exception is the unparsed case, expected 7 and true, where it
            // is preset to true and must stay that way.
            Flir_script.Apache = missionNr == 7 || !apache;
            Flir_script.inThird = Flir_script.inCockpit = false;
            // Every level load, whatever its name, gets a fresh target_waypoint so its start-up
            // code reads the new name.
            Engine.LevelLoaded = loaded => new GameObject("target_waypoint").AddComponent<target_waypoint>();
            Application.LoadLevel(levelName);
            // Two frames let the new guide run its start-up before the statics are read.
            Engine.Run(2);
            Assert.Equal(missionNr, target_waypoint.missionNr);
            Assert.Equal(apache, Flir_script.Apache);
        }

        // waypoint1..3: the helicopter's collider advances the route, except in the missions whose rules leave that waypoint to a mission script.
        [Theory]
        [InlineData(0, 1, 2)]
        [InlineData(6, 1, 1)]   // waypoint1 only marks inWaypoint
        [InlineData(0, 2, 3)]
        [InlineData(7, 2, 1)]
        [InlineData(0, 3, 4)]
        [InlineData(8, 3, 1)]
        public void FlyingIntoAWaypointAdvancesTheRouteAsTheMissionSays(int mission, int waypoint, int waypointNr)
        {
            var level = LoadMission("mission" + mission);
            // Three frames let the triggers and the guide start before the helicopter moves.
            Engine.Run(3);
            // FlyInto stops within 1 unit of the waypoint's centre, well inside its 30-unit
            // trigger.
            FlyInto(level, level.wp[waypoint - 1].position, () => (level.heli.transform.position - level.wp[waypoint - 1].position).magnitude < 1f);
            Engine.Run(3);
            Assert.Equal(waypointNr, target_waypoint.waypoint_nr);
            // The waypoint is destroyed exactly when the route advanced past 1. In the missions
            // whose counter stays at 1, it must still exist.
            Assert.Equal(waypointNr != 1, level.wp[waypoint - 1] == null);
            // Only mission 6 sets waypoint1's inWaypoint. It is a static, so the other rows check
            // that it is not left set.
            Assert.Equal(mission == 6, waypoint1.inWaypoint);
        }

        // Return_to_base: mission 13's first notice needs an uncrashed helicopter, as every notice does.
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void MissionThirteensFirstNoticeWaitsForAnUncrashedHelicopter(bool crashed, bool shown)
        {
            // Fourteen enemy objects are handed to Complete_mission_13 before the level starts.
            var enemy = Objects(14);
            LoadMission("mission13", l =>
            {
                l.complete.AddComponent<Complete_mission_13>().enemy = enemy;
                // Banner builds the notice while inactive and sets its texture before the script
                // wakes.
                Banner("Return_to_base", typeof(Return_to_base), c => ((Return_to_base)c).tex = Tex("notice"));
            });
            Engine.Run(3);
            // The crash flag is set after start-up, because LoadMission's callback resets it to
            // false on load.
            helicopter_script.crashedHelicopter = crashed;
            // The first six enemies get a Rigidbody. After that change, splneno1 is asserted once
            // 110 frames have passed.
            foreach (var e in enemy.Take(6)) e.AddComponent<Rigidbody>();
            Engine.Run(110);
            Assert.True(Complete_mission_13.splneno1);
            // With the helicopter crashed the objective is still met, but the notice must not
            // appear.
            Assert.Equal(shown, Engine.Shown.Contains("GUITexture Return_to_base notice"));
        }

        // Complete_mission_N: landing on the pad completes a mission only once its own objective is met (kills, rescues, boats).
        [Theory]
        [InlineData(8)]   // three vehicles destroyed
        [InlineData(12)]  // nine soldiers down and two vehicles destroyed
        [InlineData(27)]  // the rope rescue, then the VIP landing
        [InlineData(17)]  // the boat hooked, carried to its zone and set down
        [InlineData(34)]  // two boat triggers reached
        public void LandingOnThePadCompletesOnlyAfterTheObjective(int mission)
        {
            // The objective's objects are built inside the load callback, and the returned action
            // that fulfils it is kept for later.
            Action objective = null;
            var level = LoadMission("mission" + mission, l => objective = Objective(mission, l));
            Engine.Run(3);
            // Reaching the pad is shown by Refuel_Script's static flag, not by the completion
            // flag.
            FlyInto(level, level.pad.transform.position, () => Refuel_Script.inRefuelCollider);
            Engine.Run(5);
            // Five frames on the pad before the objective must not complete the mission.
            Assert.False(Mission_complete.missionComplete);

            objective();
            // The helicopter is already on the pad, so this mostly waits for the completion flag
            // now that the objective is met.
            FlyInto(level, level.pad.transform.position, () => Mission_complete.missionComplete);
            // Completing mission N stores 1 under "level" plus N.
            Assert.Equal(1, PlayerPrefs.GetInt("level" + mission));
        }

        // Mission_failed: each mission's own failure condition shows the overlay; until then nothing fails.
        [Theory]
        [InlineData(2)]   // the VIP car lost before the VIP landing
        [InlineData(3)]   // the target destroyed
        [InlineData(5)]   // friendly soldiers hit
        [InlineData(17)]  // the carried boat smashed
        [InlineData(28)]  // spotted by the radar above 120
        [InlineData(33)]  // the chinook lands before its landing zone is cleared
        [InlineData(35)]  // the convoy driven into the enemy's 300 before the fight starts
        public void EachMissionsFailureShowsTheOverlay(int mission)
        {
            Action fail = null;
            var level = LoadMission("mission" + mission, l => fail = Failure(mission, l));
            // Ten frames with no failure condition must leave the failed flag clear.
            Engine.Run(10);
            Assert.False(Mission_failed.missionFailed);

            fail();
            // Some failures take time to play out, such as a falling boat or a moving vehicle, so
            // the loop waits up to 1000 frames for the flag.
            for (int i = 0; i < 1000 && !Mission_failed.missionFailed; i++) Engine.Step();
            Assert.True(Mission_failed.missionFailed);
            // 101 frames after the failure, the overlay must be shown, as in the city test.
            Engine.Run(101);
            Assert.Contains("GUITexture Mission_failed mission_failed", Engine.Shown);
        }

        // The notices on the way: Return_to_base after mission 1's troop drop, Land_rescue after mission 5's fight, Land_capture once mission 2's escort is stopped.
        [Theory]
        [InlineData(1, "Return_to_base")]
        [InlineData(5, "Land_rescue")]
        [InlineData(2, "Land_capture")]
        public void NoticesShowTwoSecondsAfterTheirStage(int mission, string notice)
        {
            Action stage = null;
            var level = LoadMission("mission" + mission, l =>
            {
                // Fifteen objects are created for every row, but only the mission 5 and mission 2
                // cases use them.
                var enemy = Objects(15);
                switch (mission)
                {
                    case 1:
                        Banner("Return_to_base", typeof(Return_to_base), c => ((Return_to_base)c).tex = Tex("notice"));
                        // The troop-drop zone is the default 20-unit trigger, and its seven
                        // soldier slots are filled from a separate set of seven objects.
                        var drop = Zone("trigger_landing", new Vector3(200f, 0f, 300f)).AddComponent<trigger_landing>();
                        var s = Objects(7);
                        drop.soldier1 = s[0]; drop.soldier2 = s[1]; drop.soldier3 = s[2]; drop.soldier4 = s[3]; drop.soldier5 = s[4]; drop.soldier6 = s[5]; drop.soldier7 = s[6];
                        // The stage for mission 1 is flying into the drop zone until
                        // trigger_landing.splneno becomes true.
                        stage = () => FlyInto(l, drop.transform.position, () => trigger_landing.splneno);
                        break;
                    case 5:
                        Banner("Land_rescue", typeof(Land_rescue), c => c.GetComponent<GUITexture>().texture = Tex("notice"));
                        var fight = l.complete.AddComponent<Complete_mission_5>();
                        fight.enemy = enemy;
                        // Complete_mission_5 takes its war audio from the AudioSource that Banner
                        // put on the complete object.
                        fight.war_audio = l.complete.GetComponent<AudioSource>();
                        // The fight stage gives the first 8 of the 15 enemies a Rigidbody and
                        // destroys the other 7.
                        stage = () => { foreach (var e in enemy.Take(8)) e.AddComponent<Rigidbody>(); foreach (var e in enemy.Skip(8)) UnityEngine.Object.Destroy(e); };
                        break;
                    case 2:
                        var vip = new GameObject("vip_car");
                        vip.AddComponent<Renderer>();
                        vip.AddComponent<iMove>();
                        // Mission_failed watches the VIP car. It keeps a visible Renderer, so the
                        // escort stage must not fail the mission.
                        l.failed.GetComponent<Mission_failed>().target = vip;
                        foreach (var u in enemy.Take(3)) u.AddComponent<Renderer>();
                        Banner("Land_capture", typeof(Land_capture), c =>
                        {
                            var capture = (Land_capture)c;
                            capture.GetComponent<GUITexture>().texture = Tex("notice");
                            capture.uaz1 = enemy[0]; capture.uaz2 = enemy[1]; capture.uaz3 = enemy[2]; capture.vip_car = vip;
                        });
                        // Disabling the three vehicles' renderers is the stage after which
                        // Land_capture's notice is expected.
                        stage = () => { foreach (var u in enemy.Take(3)) u.GetComponent<Renderer>().enabled = false; };
                        break;
                }
            });
            Engine.Run(3);
            stage();
            // The notice must not be shown within 98 frames of the stage, and must be shown 6
            // frames later. That puts it inside 99 to 104 frames, about 2 s.
            Engine.Run(98);
            Assert.DoesNotContain("GUITexture " + notice + " notice", Engine.Shown);
            Engine.Run(6);
            Assert.Contains("GUITexture " + notice + " notice", Engine.Shown);
            // None of the three stages may trip a mission failure.
            Assert.False(Mission_failed.missionFailed);
        }

        // J19: in mission 27 the rope's beep plays through while the marines rope down; 150 s after they go the AI MH-60 blows up, its explosion seen.
        [Fact]
        public void MissionTwentySevensRopeBeepPlaysThroughAndTheAiHelicopterBlowsUpLater()
        {
            Rope_trigger rope = null;
            marine_control control = null;
            var level = LoadMission("mission27", l =>
            {
                // The rope zone is a 30-unit trigger at (200, 0, 300), watching the helicopter's
                // child collider.
                rope = Zone("Rope_trigger", new Vector3(200f, 0f, 300f), 30f).AddComponent<Rope_trigger>();
                rope.player_collider = l.body;
                rope.ropes = Child(l.heli, "ropes");
                control = new GameObject("marine_control").AddComponent<marine_control>();
                control.marines_forward = new GameObject("marines_forward");
                control.marines_rev = new GameObject("marines_rev");
                control.smoke = new GameObject("smoke");
                // The VIP landing zone sits on the other side, at (-200, 0, 300).
                control.landing_trigger_vip = Zone("trigger_landing_vip", new Vector3(-200f, 0f, 300f));
                control.mh60_ai = new GameObject("mh60_ai");
                control.mh60_ai_vrak = new GameObject("mh60_ai_vrak");
                control.explosion = new GameObject("explosion");
                // The explosion carries a ParticleEmitter, and the final check looks for a clone
                // of it in Engine.Shown.
                control.explosion.AddComponent<ParticleEmitter>();
            });
            Engine.Run(3);
            FlyInto(level, rope.transform.position, () => Rope_trigger.rescuing);
            var beep = rope.GetComponent<AudioSource>();
            // This uses the same play-through check as the hoist beep: wait up to 100 frames for
            // it to start, then expect it about half way through after 25 more frames.
            for (int i = 0; i < 100 && !beep.isPlaying; i++) Engine.Step();
            Engine.Run(25);
            Assert.True(beep.isPlaying);
            Assert.InRange(beep.time, 0.4f, 0.6f);

            // The rope rescue must finish within 300 frames of the beep check.
            for (int i = 0; i < 300 && !Rope_trigger.rescued; i++) Engine.Step();
            Assert.True(Rope_trigger.rescued);
            Engine.Step();
            // One step after the rescue, the marines moving forward are active.
            Assert.True(control.marines_forward.activeSelf);
            // At 0.02 s a frame, 150 s is 7500 frames. The cap of 8000 leaves room for the wait
            // before the AI helicopter is destroyed.
            for (int i = 0; i < 8000 && control.mh60_ai != null; i++) Engine.Step();
            Assert.True(control.mh60_ai == null);
            // When the AI helicopter is destroyed, its wreck object is activated in its place.
            Assert.True(control.mh60_ai_vrak.activeSelf);
            Assert.Contains("ParticleEmitter explosion(Clone)", Engine.Shown);
        }

        // J19 / J20: in mission 10 the VIP landing counts once (flying back into its zone after the strike leaves the route on the pad),
        // and the strike's notice, coming while the landing's is still up, shows its full time.
        [Fact]
        public void MissionTensVipLandingCountsOnceAndTheSecondNoticeShowsItsFullTime()
        {
            GameObject vip = null;
            GameObject[] enemy = null;
            var level = LoadMission("mission10", l =>
            {
                // The assignment chain hands the same two enemy objects to both the mission script
                // and the test.
                l.complete.AddComponent<Complete_mission_10>().enemy = enemy = Objects(2);
                vip = Zone("trigger_landing_vip", new Vector3(200f, 0f, 300f));
                vip.AddComponent<trigger_landing_vip>();
                // The notice has two textures: tex for the landing notice and tex_2 for the strike
                // notice that follows.
                Banner("Return_to_base", typeof(Return_to_base), c => { ((Return_to_base)c).tex = Tex("notice"); ((Return_to_base)c).tex_2 = Tex("notice_2"); });
            });
            Engine.Run(3);
            FlyInto(level, vip.transform.position, () => trigger_landing_vip.splneno);
            // Time.time at the landing is the reference for the notice-timing checks below.
            float landed = Time.time;
            // The VIP landing moves the route from 1 to 2.
            Assert.Equal(2, target_waypoint.waypoint_nr);
            Engine.Run(250);
            // After 250 frames the two enemies are destroyed, which is the strike, and two frames
            // later the route stands at 4.
            foreach (var e in enemy) UnityEngine.Object.Destroy(e);
            Engine.Run(2);
            Assert.Equal(4, target_waypoint.waypoint_nr);

            // The helicopter flies 60 units away from the VIP zone and back into it, to check that
            // the landing does not count a second time.
            Vector3 away = vip.transform.position + new Vector3(0f, 0f, 60f);
            FlyInto(level, away, () => (level.heli.transform.position - away).magnitude < 1f);
            FlyInto(level, vip.transform.position, () => (level.heli.transform.position - vip.transform.position).magnitude < 1f);
            Engine.Step();
            Assert.Equal(4, target_waypoint.waypoint_nr);

            while (Time.time < landed + 19f) Engine.Step();
            Assert.Contains("GUITexture Return_to_base notice_2", Engine.Shown);
            while (Time.time < landed + 23f) Engine.Step();
            Assert.DoesNotContain(Engine.Shown, s => s.StartsWith("GUITexture Return_to_base"));
        }

        // Boat_trigger_1: after a mission whose hooked boat was lost, the boat missions can be flown again: the next boat is hooked.
        [Fact]
        public void ABoatCanBeHookedAgainWhenTheMissionIsReplayedAfterLosingIt()
        {
            Action loseTheBoat = null;
            // Failure(17) builds the hook zone, the boat and a rock below the hook, and returns
            // the action that loses the boat.
            LoadMission("mission17", l => loseTheBoat = Failure(17, l));
            Engine.Run(3);
            loseTheBoat();
            for (int i = 0; i < 200 && !Mission_failed.missionFailed; i++) Engine.Step();
            // Losing the boat sets boat_collision's static boat_lost, which can carry over into
            // the next load.
            Assert.True(boat_collision.boat_lost);
            Engine.Run(101);
            // Tapping the failure overlay returns to the menu before the mission is loaded again.
            Tap(new Vector2(512f, 384f));
            Assert.Equal("temp_scene_menu", Application.loadedLevelName);

            Action hookTheBoat = null;
            // The second load builds the same objects afresh, and running the same action now only
            // has to hook the boat.
            LoadMission("mission17", l => hookTheBoat = Failure(17, l));
            Engine.Run(3);
            hookTheBoat();
            Assert.True(Boat_trigger_1.splneno);
        }

        // Boat_trigger_1 / _2 and boat_collision: in mission 17 the hooked boat is held by its joint to the helicopter, moves with its velocity, and set down at speed in its zone counts as delivered.
        [Fact]
        public void ABoatCarriedOnItsJointAndSetDownAtSpeedInItsZoneIsDelivered()
        {
            GameObject boat = null;
            var level = LoadMission("mission17", l =>
            {
                // Objective(17) builds the boat, its joint, both triggers and the ground. Its
                // returned action is not used here, because the test flies the route itself.
                Objective(17, l);
                boat = l.heli.transform.Find("boat_chopper").gameObject;
                // The hinge is connected to the helicopter's Rigidbody, so the hooked boat follows
                // its motion.
                boat.GetComponent<HingeJoint>().connectedBody = l.heli.GetComponent<Rigidbody>();
            });
            Engine.Run(3);
            FlyInto(level, new Vector3(200f, 0f, 300f), () => Boat_trigger_1.splneno);
            var drop = new Vector3(-200f, 0f, 300f);
            FlyInto(level, drop, () => Boat_trigger_2.splneno);
            // The helicopter is given a downward velocity of 5. One step later the boat must have
            // exactly the same velocity through the joint.
            level.heli.GetComponent<Rigidbody>().velocity = new Vector3(0f, -5f, 0f);
            Engine.Step();
            Assert.Equal(new Vector3(0f, -5f, 0f), boat.GetComponent<Rigidbody>().velocity);
            // The helicopter descends 20 units below the drop zone's centre until the boat is
            // detached from it. The boat must end inside the second trigger and not be lost.
            FlyInto(level, drop + new Vector3(0f, -20f, 0f), () => boat.transform.parent == null);
            Assert.True(Boat_trigger_2.inTrigger);
            Assert.False(boat_collision.boat_lost);
            Engine.Step();
            // One step after the drop, the mission's own completion flag is set.
            Assert.True(Complete_mission_17.splneno);
        }

        // ---- what each mission's objective and failure take ----

        static Action Objective(int mission, Level l)
        {
            switch (mission)
            {
                case 8:
                    // Mission 8's objective is met by destroying all three vehicles given to its
                    // script.
                    var vehicles = Objects(3);
                    l.complete.AddComponent<Complete_mission_8>().enemy = vehicles;
                    return () => { foreach (var v in vehicles) UnityEngine.Object.Destroy(v); };
                case 12:
                    var enemy = Objects(11);
                    l.complete.AddComponent<Complete_mission_12>().enemy = enemy;
                    // Mission 12 is given 11 enemies. The first 9 get a Rigidbody and the last two
                    // are destroyed, matching nine soldiers down and two vehicles destroyed.
                    return () => { foreach (var e in enemy.Take(9)) e.AddComponent<Rigidbody>(); UnityEngine.Object.Destroy(enemy[9]); UnityEngine.Object.Destroy(enemy[10]); };
                case 27:
                    l.complete.AddComponent<Complete_mission_27>();
                    var rope = Zone("Rope_trigger", new Vector3(200f, 0f, 300f), 30f).AddComponent<Rope_trigger>();
                    rope.player_collider = l.body;
                    rope.ropes = Child(l.heli, "ropes");
                    var vip = Zone("trigger_landing_vip", new Vector3(-200f, 0f, 300f)).AddComponent<trigger_landing_vip>();
                    return () =>
                    {
                        FlyInto(l, rope.transform.position, () => Rope_trigger.rescuing);
                        // The rope rescue must not count after 240 frames and must count after 20
                        // more: between about 4.8 s and 5.2 s at 0.02 s a frame.
                        Engine.Run(240);
                        Assert.False(Rope_trigger.rescued);
                        Engine.Run(20);
                        Assert.True(Rope_trigger.rescued);
                        // Only after the rope rescue does the action fly into the VIP landing
                        // zone.
                        FlyInto(l, vip.transform.position, () => trigger_landing_vip.splneno);
                    };
                case 17:
                    l.complete.AddComponent<Complete_mission_17>();
                    var boat = Child(l.heli, "boat_chopper");
                    // The boat hangs 10 units below the helicopter as a 3 by 2 by 6 box with a
                    // collider, so it can touch the ground and the triggers.
                    boat.transform.localPosition = new Vector3(0f, -10f, 0f);
                    boat.transform.localScale = new Vector3(3f, 2f, 6f);
                    boat.AddComponent<Collider>();
                    // Gravity is off, so the boat moves only by the joint or by velocity the test
                    // sets.
                    boat.AddComponent<Rigidbody>().useGravity = false;
                    boat.AddComponent<HingeJoint>();
                    boat.AddComponent<boat_collision>().ropes = Child(l.heli, "ropes");
                    var hook = Zone("Boat_trigger_1", new Vector3(200f, 0f, 300f)).AddComponent<Boat_trigger_1>();
                    hook.coll = l.body; hook.boat1 = new GameObject("boat"); hook.boat_chopper = boat;
                    // The drop zone is at y = -10, so with the helicopter 10 units above it the
                    // hanging boat sits at the zone's centre.
                    var drop = Zone("Boat_trigger_2", new Vector3(-200f, -10f, 300f)).AddComponent<Boat_trigger_2>();
                    // Boat_trigger_2 watches the boat itself, not the helicopter's collider.
                    drop.coll = boat; drop.boat2 = new GameObject("boat2"); drop.boat_chopper = boat;
                    var ground = new GameObject("ground");
                    // The ground lies 15 units below the drop zone's centre, with a thickness of
                    // 2.
                    ground.transform.position = new Vector3(-200f, -25f, 300f);
                    ground.transform.localScale = new Vector3(100f, 2f, 100f);
                    ground.AddComponent<Collider>();
                    return () =>
                    {
                        FlyInto(l, hook.transform.position, () => Boat_trigger_1.splneno);
                        Engine.Step();
                        // One step after hooking, the boat under the helicopter is active.
                        Assert.True(boat.activeSelf);
                        FlyInto(l, drop.transform.position + new Vector3(0f, 10f, 0f), () => Boat_trigger_2.splneno);
                        Engine.Run(5);
                        // Hovering with the boat in its zone is not yet a delivery.
                        Assert.False(Complete_mission_17.splneno);
                        // The boat is sent down at speed 3 and stepped for up to 500 frames until
                        // it is detached from the helicopter.
                        boat.GetComponent<Rigidbody>().velocity = new Vector3(0f, -3f, 0f);
                        for (int i = 0; i < 500 && boat.transform.parent != null; i++) Engine.Step();
                        Assert.True(Boat_trigger_2.inTrigger);
                    };
                case 34:
                    l.complete.AddComponent<Complete_mission_34>();
                    var hanging = Child(l.heli, "boat_chopper");
                    var first = Zone("Boat_trigger_1", new Vector3(200f, 0f, 300f)).AddComponent<Boat_trigger_1>();
                    first.coll = l.body; first.boat1 = new GameObject("boat"); first.boat_chopper = hanging;
                    var second = Zone("Boat_trigger_2", new Vector3(-200f, 0f, 300f)).AddComponent<Boat_trigger_2>();
                    second.coll = l.body; second.boat2 = new GameObject("boat2"); second.boat_chopper = hanging;
                    return () =>
                    {
                        // In mission 34 both triggers watch the helicopter's collider, and each
                        // one moves the route on by one, to 3 and then 4.
                        FlyInto(l, first.transform.position, () => target_waypoint.waypoint_nr == 3);
                        FlyInto(l, second.transform.position, () => target_waypoint.waypoint_nr == 4);
                    };
            }
            // Only missions 8, 12, 27, 17 and 34 have an objective here. Any other number throws.
            throw new ArgumentException("no objective for mission " + mission);
        }

        static Action Failure(int mission, Level l)
        {
            switch (mission)
            {
                case 2:
                    var car = new GameObject("vip_car");
                    car.AddComponent<Renderer>();
                    // A VIP landing zone is placed on the third waypoint, and Mission_failed is
                    // pointed at the car.
                    Zone("trigger_landing_vip", l.wp[2].position).AddComponent<trigger_landing_vip>();
                    l.failed.GetComponent<Mission_failed>().target = car;
                    // Hiding the car's renderer is the failure condition the action triggers.
                    return () => car.GetComponent<Renderer>().enabled = false;
                case 3:
                    var target = new GameObject("vip");
                    l.failed.GetComponent<Mission_failed>().target = target;
                    return () => UnityEngine.Object.Destroy(target);
                case 5:
                    var friendly = Objects(9);
                    l.failed.AddComponent<Mission_failed_targets>().enemy = friendly;
                    // Mission 5's failure is triggered by giving the fifth of nine friendly
                    // soldiers a Rigidbody.
                    return () => friendly[4].AddComponent<Rigidbody>();
                case 17:
                    var boat = Child(l.heli, "boat_chopper");
                    boat.transform.localPosition = new Vector3(0f, -10f, 0f);
                    boat.AddComponent<Collider>();
                    boat.AddComponent<Rigidbody>().useGravity = false;
                    boat.AddComponent<boat_collision>().ropes = Child(l.heli, "ropes");
                    var hook = Zone("Boat_trigger_1", new Vector3(200f, 0f, 300f)).AddComponent<Boat_trigger_1>();
                    hook.coll = l.body; hook.boat1 = new GameObject("boat"); hook.boat_chopper = boat;
                    var rock = new GameObject("rock");
                    // The rock lies 30 units below the hook zone, so the boat hanging 10 units
                    // under the helicopter hits it when sent down.
                    rock.transform.position = new Vector3(200f, -30f, 300f);
                    rock.transform.localScale = new Vector3(40f, 10f, 40f);
                    rock.AddComponent<Collider>();
                    return () =>
                    {
                        FlyInto(l, hook.transform.position, () => Boat_trigger_1.splneno);
                        // After hooking, the boat is sent down at speed 20, compared with 3 in the
                        // delivery objective.
                        boat.GetComponent<Rigidbody>().velocity = new Vector3(0f, -20f, 0f);
                    };
                case 28:
                    var radar = Zone("radar_trigger", new Vector3(0f, 200f, 300f), 100f);
                    radar.AddComponent<radar_trigger>();
                    // The altitude gauge's static is set to 200, above the 120 named for mission
                    // 28. The radar zone is a 100-unit trigger at height 200.
                    Dashboard_Gauges_Script.vyskaInt = 200;
                    return () => FlyInto(l, radar.transform.position, () => radar_trigger.inTrigger);
                case 33:
                    // The two objects given to Complete_mission_33 are left alive, so the landing
                    // zone is never cleared.
                    l.complete.AddComponent<Complete_mission_33>().enemy = Objects(2);
                    var chinook = new GameObject("chinook");
                    chinook.transform.position = new Vector3(300f, 0f, -300f);
                    chinook.AddComponent<Collider>();
                    chinook.AddComponent<Rigidbody>().isKinematic = true;
                    var path = new GameObject("chinook_path");
                    Child(path, "p1").transform.position = new Vector3(300f, 0f, 0f);
                    // The chinook's path has one point at (300, 0, 0), the centre of its landing
                    // trigger. At speed 50 it covers the 300 units in about 6 s.
                    chinook.AddComponent<iMove>().pathContainer = path;
                    chinook.GetComponent<iMove>().speed = 50f;
                    Zone("trigger_land_chinook", new Vector3(300f, 0f, 0f)).AddComponent<trigger_land_chinook>().target_vehicle = chinook;
                    // StartMove is sent to the chinook, which moves it along its path into the
                    // landing trigger while the zone is still held.
                    return () => chinook.SendMessage("StartMove");
                case 35:
                    var convoy = new GameObject("convoy");
                    // The convoy starts at z = -500 and drives at speed 100 towards z = 500. It
                    // passes the enemy object, which is created at the origin and is the
                    // distance_player target.
                    convoy.transform.position = new Vector3(0f, 0f, -500f);
                    var road = new GameObject("road");
                    Child(road, "p1").transform.position = new Vector3(0f, 0f, 500f);
                    convoy.AddComponent<iMove>().pathContainer = road;
                    convoy.GetComponent<iMove>().speed = 100f;
                    convoy.AddComponent<Start_move_iMove_on_trigger>();
                    convoy.AddComponent<distance_player>().target = new GameObject("enemy").transform;
                    Zone("trigger_start_move", new Vector3(0f, 0f, 100f)).AddComponent<trigger_start_move>();
                    // The start trigger checks the Player tag, so the helicopter's collider is
                    // tagged Player here.
                    l.body.tag = "Player";
                    return () => FlyInto(l, new Vector3(0f, 0f, 100f), () => trigger_start_move.splneno);
            }
            // Only missions 2, 3, 5, 17, 28, 33 and 35 have a failure here. Any other number
            // throws.
            throw new ArgumentException("no failure for mission " + mission);
        }

        // ---- the level's builder ----

        class Level
        {
            /// <summary>
            /// heli is the moving root and body is its child collider that triggers test against.
            /// complete and failed are the banner objects.
            /// </summary>
            public GameObject heli, body, pad, guide, complete, failed;
            public Camera camera;
            /// <summary>
            /// wp holds the three waypoint transforms in slots 0 to 2 and the refuel pad in slot 3.
            /// </summary>
            public Transform[] wp = new Transform[4];
        }

        /// <summary>Loads a mission level as the loader does, built with the player helicopter, the three waypoint triggers, the refuel pad and the mission's end screens; extra adds the mission's own objects.</summary>
        static Level LoadMission(string name, Action<Level> extra = null)
        {
            // The Level object is created before loading and filled by the callback, so the caller
            // gets the same references after LoadMission returns.
            var level = new Level();
            // The callback replaces any earlier one and stays registered, running on each later
            // load of the same name. A test that loads a mission twice rebuilds its objects each
            // time.
            Engine.LevelLoaded = loaded =>
            {
                // Loads of any other level, such as the menu after a tap, build nothing.
                if (loaded != name) return;
                // Statics that an earlier test may have left and that no Awake of these levels resets.
                helicopter_script.crashedHelicopter = false;
                trigger_landing_vip.splneno = false;
                Mission_failed_targets.friendly_fire = false;
                Flir_script.inThird = true;
                Flir_script.inCockpit = false;
                Pause_script.pauseValue = false;
                HUD_color.hudColor = 1;

                // The camera is tagged MainCamera and placed at (0, 50, -200). target_waypoint
                // projects the marker through it.
                var cam = new GameObject("main_Camera") { tag = "MainCamera" };
                cam.transform.position = new Vector3(0f, 50f, -200f);
                level.camera = cam.AddComponent<Camera>();

                level.heli = new GameObject("player_Helicopter");
                // Without gravity the helicopter moves only by the velocity FlyInto sets.
                level.heli.AddComponent<Rigidbody>().useGravity = false;
                level.body = Child(level.heli, "Collider");
                level.body.transform.localScale = new Vector3(3f, 2f, 8f);
                // The 3 by 2 by 8 child collider is the body that Refuel_Script, Rescue_trigger
                // and the other triggers are given.
                level.body.AddComponent<Collider>();

                new GameObject("mission_GO");
                var quit = new GameObject("GUI_quit");
                quit.AddComponent<UnityEngine.UI.Image>();
                quit.AddComponent<GUI_guit>();

                // triggers and highlights are parallel arrays, so waypoint i gets both its trigger
                // script and its highlight script.
                Type[] triggers = { typeof(waypoint1), typeof(waypoint2), typeof(waypoint3) };
                Type[] highlights = { typeof(Waypoint1Highlight), typeof(Waypoint2Highlight), typeof(Waypoint3Highlight) };
                for (int i = 0; i < 3; i++)
                {
                    // Positions follow (150·(i mod 2) − 50·i, 50, 200·(i+1)): waypoint1 at (0, 50,
                    // 200), waypoint2 at (100, 50, 400) and waypoint3 at (-100, 50, 600).
                    var w = Zone("waypoint" + (i + 1), new Vector3(150f * (i % 2) - 50f * i, 50f, 200f * (i + 1)), 30f);
                    // Each waypoint gets a Renderer with its own Material, which the highlight
                    // recolours.
                    w.AddComponent<Renderer>().material = new Material();
                    w.AddComponent(triggers[i]);
                    w.AddComponent(highlights[i]);
                    level.wp[i] = w.transform;
                }
                // The pad is a 20-unit trigger at (0, 0, 100). Refuel_Script watches the
                // helicopter's child collider.
                level.pad = Zone("Refuel_pad", new Vector3(0f, 0f, 100f));
                level.pad.AddComponent<Refuel_Script>().body_Collider = level.body;
                level.wp[3] = level.pad.transform;

                level.guide = new GameObject("target_waypoint");
                var guide = level.guide.AddComponent<target_waypoint>();
                // Targets 1 to 3 are the waypoints, and targets 4 and 5 both point at the pad.
                guide.target = level.wp[0]; guide.target2 = level.wp[1]; guide.target3 = level.wp[2]; guide.target4 = guide.target5 = level.wp[3];
                // All three marker textures share the name waypoint_marker, the name the Drawn
                // checks look for.
                guide.aTexture = guide.bTexture = guide.cTexture = Tex("waypoint_marker");
                guide.CockpitCamera = level.camera;

                level.complete = Banner("Mission_complete", typeof(Mission_complete), c => ((Mission_complete)c).guiComplete = Tex("mission_complete"));
                level.failed = Banner("Mission_failed", typeof(Mission_failed), c => ((Mission_failed)c).GUI_missionFailed = Tex("mission_failed"));
                // The extra callback runs last, so it can use every field of the level and add
                // scripts to the banner objects.
                extra?.Invoke(level);
            };
            Application.LoadLevel(name);
            // One step runs the load and the callback. The assertion then confirms the named level
            // is the one loaded.
            Engine.Step();
            Assert.Equal(name, Application.loadedLevelName);
            return level;
        }

        static GameObject[] Objects(int n)
        {
            // Names run from object1 to objectN, starting at 1. Each call makes new objects.
            return Enumerable.Range(1, n).Select(i => new GameObject("object" + i)).ToArray();
        }

        /// <summary>A trigger box with its sound, as the level's trigger objects are.</summary>
        static GameObject Zone(string name, Vector3 at, float size = 20f)
        {
            var zone = new GameObject(name);
            zone.transform.position = at;
            // size is the cube's edge length on all three axes, 20 unless given.
            zone.transform.localScale = Vector3.one * size;
            zone.AddComponent<Collider>().isTrigger = true;
            // Every zone's clip is exactly 1 s long. The beep checks expect about 0.5 s into it
            // after 25 frames.
            zone.AddComponent<AudioSource>().clip = new AudioClip { length = 1f };
            return zone;
        }

        /// <summary>A banner: a GUITexture in the middle of the screen, with its sound and script, its fields set before it wakes.</summary>
        static GameObject Banner(string name, Type script, Action<Component> set = null)
        {
            var go = new GameObject(name);
            // The object starts inactive, so the added script's Awake waits until the fields are
            // set. Without that, it would wake with empty textures and targets.
            go.SetActive(false);
            go.transform.position = new Vector3(0.5f, 0.5f, 0f);
            // Placed at viewport (0.5, 0.5), the 400 by 200 inset is centred on the screen's
            // middle.
            go.AddComponent<GUITexture>().pixelInset = new Rect(-200f, -100f, 400f, 200f);
            go.AddComponent<AudioSource>();
            set?.Invoke(go.AddComponent(script));
            go.SetActive(true);
            return go;
        }

        /// <summary>Flies the helicopter towards a point, frame by frame, until the condition holds.</summary>
        static void FlyInto(Level level, Vector3 point, Func<bool> until, int frames = 2000)
        {
            var rb = level.heli.GetComponent<Rigidbody>();
            // The condition is checked before each frame, so if it already holds, no frame is
            // stepped.
            for (int i = 0; i < frames && !until(); i++)
            {
                Vector3 d = point - level.heli.transform.position;
                // Any distance above 1 makes d/0.02 exceed 50, so the speed is 40 units a second.
                // For example, 300 away moves at 40, while 0.9 away stops.
                rb.velocity = d.magnitude > 1f ? d.normalized * Mathf.Min(40f, d.magnitude / 0.02f) : Vector3.zero;
                Engine.Step();
            }
            // The velocity is zeroed after the loop, so the helicopter does not drift on in later
            // steps.
            rb.velocity = Vector3.zero;
            // This assertion fails the calling test when the condition still doesn't hold after
            // the frame budget, 2000 frames unless given.
            Assert.True(until());
        }

        /// <summary>
        /// OnScreen gives the screen point of a transform as seen by the level's camera, the point
        /// the marker is compared against.
        /// </summary>
        static Vector3 OnScreen(Level level, Transform t) { return level.camera.WorldToScreenPoint(t.position); }

        /// <summary>Where target_waypoint draws its marker from: the current waypoint's screen point.</summary>
        static Vector3 MarkerAt(Level level)
        {
            // screenPos is a private instance field, so it is read by reflection. If the field is
            // absent, GetField returns null and the next line throws.
            var field = typeof(target_waypoint).GetField("screenPos", BindingFlags.Instance | BindingFlags.NonPublic);
            return (Vector3)field.GetValue(level.guide.GetComponent<target_waypoint>());
        }
    }
}
