/*
 * Drives flight levels through Engine to check what follows a crash, a hard touchdown, a pause and
 * a quit. Host, installed as Engine.LevelLoaded, builds the scene for each level name. Names
 * starting with Level_ or mission get FlightLevel at 20 m, and Loader adds the loading object for
 * temp_scene or temp_scene_menu. Tests that load no level call FlightLevel or Loader themselves.
 * The game keeps its crash, rotor and pause state in statics that outlive a scene, so tests set
 * the ones they read before building.
 */
using System.Linq;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Make and StepUntilLoaded come from the Host base class; the static Host method below shares
    /// that name and is what the crash test installs as Engine.LevelLoaded.
    /// </summary>
    public class CrashTests : Host
    {
        /// <summary>What a flight level holds for J17: ground, the player helicopter, the game-over image and the pause buttons.</summary>
        static void FlightLevel(float height)
        {
            // Statics that an earlier test may have left and that no Awake of this level resets.
            Hover.hoverIsOn = false;
            Rotor_angle.angle_value = 0f;
            // A flat 1000 x 1000 collider under the helicopter for it to crash or touch down on.
            var ground = new GameObject("ground");
            ground.AddComponent<Collider>();
            ground.transform.localScale = new Vector3(1000f, 1f, 1000f);

            var heli = new GameObject("player_Helicopter");
            // Unity runs a component's Awake only when its object becomes active, so the
            // helicopter stays inactive until every field helicopter_script needs is set and is
            // switched on only at the end.
            heli.SetActive(false);
            // The height sets the drop: 20 for the crash level, 1.3 or 3 for the touchdown cases,
            // 0.6 for the pause and quit tests.
            heli.transform.position = new Vector3(0f, height, 0f);
            heli.AddComponent<Rigidbody>().mass = 1000f;
            heli.AddComponent<Collider>();
            heli.AddComponent<AudioSource>();
            var script = heli.AddComponent<helicopter_script>();
            // The crash test looks for explosion(Clone), so explosion_Prefab must keep the name
            // explosion.
            script.main_Rotor_Up_model = new GameObject("rotor_up");
            script.main_Rotor_Down_model = new GameObject("rotor_down");
            script.explosion_Prefab = new GameObject("explosion");
            script.gearSmoke_prefab = new GameObject("gear_smoke");
            script.low_Vrak_explosion = new GameObject("wreck");
            heli.SetActive(true);

            var gameOver = new GameObject("GUI_GameOver");
            gameOver.transform.position = new Vector3(0.5f, 0.5f, 0f);
            // The inset gives the game-over image its size around the centre anchor set just
            // above.
            gameOver.AddComponent<GUITexture>().pixelInset = new Rect(-100f, -50f, 200f, 100f);
            gameOver.AddComponent<GUI_GameOver>();

            // Pause_btn, Resume, Quit and PauseMenu are looked up by these names in the tests and
            // matched in Engine.Shown, so the names must stay as they are.
            new GameObject("Pause_btn").AddComponent<Image>();
            new GameObject("Pause_icon").AddComponent<Pause_icon>();
            Make("Resume", typeof(Image), typeof(Pause_script));
            Make("Quit", typeof(Image), typeof(GUI_guit));
            Make("PauseMenu", typeof(GUITexture), typeof(PauseMenu_script));
        }

        /// <summary>
        /// Builds the object for the two intermediate scenes; any other level name adds nothing.
        /// </summary>
        static void Loader(string level)
        {
            if (level == "temp_scene")
            {
                // As with the helicopter, the loader is inactive until slider and loadingScreen
                // are set.
                var loader = new GameObject("temp_scene");
                loader.SetActive(false);
                var script = loader.AddComponent<temp_scene>();
                script.slider = new GameObject("Slider").AddComponent<Slider>();
                script.loadingScreen = new GameObject("loading");
                loader.SetActive(true);
            }
            else if (level == "temp_scene_menu") Make("temp_scene_menu", typeof(temp_scene_menu));
        }

        /// <summary>
        /// Flight scenes are recognised by name prefix, so Level_9_apache gets a helicopter 20 m
        /// up, while temp_scene gets only its loader; Loader runs for every name and adds nothing
        /// for flight levels.
        /// </summary>
        static void Host(string level)
        {
            if (level.StartsWith("Level_") || level.StartsWith("mission")) FlightLevel(20f);
            Loader(level);
        }

        /// <summary>
        /// Matches by substring, so "GUITexture PauseMenu" finds any entry of Engine.Shown that
        /// contains it.
        /// </summary>
        static bool Shown(string what) { return Engine.Shown.Any(l => l.Contains(what)); }

        [Fact]
        public void CrashShowsGameOverAndItsTapReloadsTheLevel()
        {
            // With rotor_Velocity at 0 the helicopter dropped from 20 m has no lift; 150 steps
            // after load it must have crashed, left an explosion clone and turned the engine off.
            Engine.LevelLoaded = Host;
            helicopter_script.rotor_Velocity = 0f;
            Application.LoadLevel("Level_9_apache");
            Engine.Step();
            Engine.Run(150);
            Assert.True(helicopter_script.crashedHelicopter);
            Assert.NotNull(GameObject.Find("explosion(Clone)"));
            Assert.True(engine_button.engineOff);

            // The game-over image is expected to be enabled 100 steps after those checks.
            Engine.Run(100);
            Assert.True(GameObject.Find("GUI_GameOver").GetComponent<GUITexture>().enabled);
            // The tap is held for one step; right after the release, Menu_controls.temp_load
            // already names the level, and the next step switches to temp_scene, which must lead
            // back to Level_9_apache.
            Engine.Press(new Vector2(512f, 134f));
            Engine.Step();
            Engine.Release();
            Assert.Equal("Level_9_apache", Menu_controls.temp_load);
            Engine.Step();
            Assert.Equal("temp_scene", Application.loadedLevelName);
            StepUntilLoaded("Level_9_apache");
            Assert.NotNull(GameObject.Find("player_Helicopter"));
            // crashedHelicopter was left true by the crash, so the reloaded level must clear it.
            Engine.Step();
            Assert.False(helicopter_script.crashedHelicopter);
        }

        // A touchdown above 1 plays the gear's sound (the hard one if the wheels are gone); above 4, the hard-landing sound.
        [Theory]
        [InlineData(1.3f, false, "touchdown")]
        [InlineData(1.3f, true, "land_hard")]
        [InlineData(3f, false, "land_hard")]
        public void TouchdownPlaysTheGearOrHardLandingSoundBySpeed(float height, bool wheelsGone, string heard)
        {
            // A zero rotor makes the drop a free fall, so the drop height alone picks the band:
            // 1.3 lands in the gear-sound band and 3 in the hard-landing band.
            helicopter_script.rotor_Velocity = 0f;
            FlightLevel(height);
            var heli = GameObject.Find("player_Helicopter");
            // Landing_hard is added while the helicopter is inactive so both sound fields are set
            // before it starts.
            heli.SetActive(false);
            var landing = heli.AddComponent<Landing_hard>();
            landing.sound_Land_Hard = Make("land_hard", typeof(AudioSource)).GetComponent<AudioSource>();
            landing.sound_Land_Hard_Gear = Make("touchdown", typeof(AudioSource)).GetComponent<AudioSource>();
            heli.SetActive(true);
            Engine.Step();
            // gearDestroyed is set after the first step, so the touchdown that follows sees the
            // test's value.
            helicopter_script.gearDestroyed = wheelsGone;
            Engine.Run(50);
            // Exactly one source may play, and the other must stay silent.
            Assert.Equal(heard == "land_hard", landing.sound_Land_Hard.isPlaying);
            Assert.Equal(heard == "touchdown", landing.sound_Land_Hard_Gear.isPlaying);
        }

        [Fact]
        public void PauseStopsTimeUntilResume()
        {
            FlightLevel(0.6f);
            Engine.Run(5);
            GameObject.Find("Pause_icon").GetComponent<Pause_icon>().PauseClicked();
            // Time.time is read two steps after the click, and 50 more steps must leave it
            // unchanged.
            Engine.Run(2);
            float paused = Time.time;
            Engine.Run(50);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(paused, Time.time);
            Assert.True(AudioListener.pause);
            Assert.True(Shown("Image Resume"));
            Assert.True(Shown("GUITexture PauseMenu"));
            // GameObject.Find does not return inactive objects, so while paused Pause_btn must be
            // inactive or gone.
            Assert.False(GameObject.Find("Pause_btn") != null);

            // Resume must restore time scale 1 and the audio, and Time.time must move on from its
            // paused value.
            GameObject.Find("Resume").GetComponent<Pause_script>().Pause_BTN();
            Engine.Run(2);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(AudioListener.pause);
            Assert.True(Time.time > paused);
            Assert.False(Shown("GUITexture PauseMenu"));
        }

        // The delayed resume, started while paused, ends the pause half a second later.
        [Fact]
        public void DelayedResumeEndsThePause()
        {
            FlightLevel(0.6f);
            Engine.Run(5);
            GameObject.Find("Pause_icon").GetComponent<Pause_icon>().PauseClicked();
            Engine.Run(2);
            var resume = GameObject.Find("Resume").GetComponent<Pause_script>();
            // The Delay coroutine still leaves the pause on after 20 steps and ends it within 10
            // more.
            resume.StartCoroutine(resume.Delay());
            Engine.Run(20);
            Assert.True(Pause_script.pauseValue);
            Assert.Equal(0f, Time.timeScale);
            Engine.Run(10);
            Assert.False(Pause_script.pauseValue);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(Shown("GUITexture PauseMenu"));
        }

        [Theory]
        [InlineData(true, "missions")]
        [InlineData(false, "Main_menu")]
        public void QuitGoesBackToTheMenuItCameFrom(bool mission, string menu)
        {
            // Only Loader is installed, so loading the menus builds no flight level. With
            // mission_GO present, Quit must reach missions and store freeflight 0; without it,
            // Main_menu and freeflight 1.
            Engine.LevelLoaded = Loader;
            if (mission) new GameObject("mission_GO");
            FlightLevel(0.6f);
            // One step lets the level start before Quit is pressed.
            Engine.Step();
            GameObject.Find("Quit").GetComponent<GUI_guit>().Quit_BTN();
            StepUntilLoaded(menu);
            Assert.Equal(mission ? 0 : 1, PlayerPrefs.GetInt("freeflight"));
        }
    }
}
