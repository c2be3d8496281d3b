/*
 * Drives the menu flow end to end: each test sets static flags and saved PlayerPrefs, then builds
 * a level's objects with Make or through an Engine.LevelLoaded hook that runs when
 * Application.LoadLevel switches level. It then steps frames and checks the loaded level name,
 * Menu_controls.temp_load and the saved picks. Drags are fed in as a press followed by mouse
 * positions set frame by frame. The helpers at the bottom rebuild the missions, main-menu and
 * loader levels the same way for every test. ResetMenuStatics clears the scripts' static fields
 * first, because those values carry over from one test to the next.
 */
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class FrontEndTests : Host
    {
        [Fact]
        public void MissionCodeLoadsItsMissionThroughTheLoaderLevel()
        {
            // The controller is built and given one frame before the flags are set, so the next
            // frame is the one expected to turn code 13 into the level name and vehicle asserted
            // below.
            var menu = Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Engine.Step();
            simulation_btn.flySimulation = true;
            Mission1.mission = 13;
            Engine.Step();
            Assert.Equal("apache", PlayerPrefs.GetString("vehicle"));
            Assert.Equal("mission3", Menu_controls.temp_load);
            Assert.Equal("temp_scene", Application.loadedLevelName);
        }

        // J1: the boot level counts starts and, while the build is not genuine, loads nothing.
        [Fact]
        public void J1_BootLevelCountsStartsAndStaysBehindTheGenuineCheck()
        {
            // Both scripts on one object stand for the boot level; 20 frames give it time to act,
            // and an empty level name afterwards shows it loaded nothing.
            Make("Resolution", typeof(Resolution_script), typeof(startCount_script));
            Engine.Run(20);
            Assert.Equal("", Application.loadedLevelName);
            Assert.Equal(1, PlayerPrefs.GetInt("startCount"));

            // A second object with only the counter stands for the next launch; the count is read
            // with no frame stepped, so the rise to 2 is expected as the object is made and wakes.
            Make("Resolution (next start)", typeof(startCount_script));
            Assert.Equal(2, PlayerPrefs.GetInt("startCount"));
        }

        // J1: leaving a free flight goes through temp_scene_menu, which loads the main menu.
        [Fact]
        public void J1_LoaderMenuLevelLoadsMainMenuAfterAFreeFlight()
        {
            // lowRes is cleared so the "_LO" menu is not picked; with freeflight at 1 the loader
            // menu level goes back to the main menu rather than the missions level.
            Resolution_script.lowRes = false;
            PlayerPrefs.SetInt("freeflight", 1);
            Make("temp_scene_menu", typeof(temp_scene_menu));
            StepUntilLoaded("Main_menu");
        }

        // J1: the camera culls layers 24, 29, 30 and 31 beyond 500.
        [Fact]
        public void J1_CameraCullsItsFourLayersBeyond500()
        {
            var cam = Make("Main Camera", typeof(Camera), typeof(layerCullDistances)).GetComponent<Camera>();
            Engine.Step();
            // Each of the four layers is checked on its own against exactly 500 after the single
            // frame.
            foreach (int layer in new[] { 24, 29, 30, 31 }) Assert.Equal(500f, cam.layerCullDistances[layer]);
        }

        // J2: Campaign, a drag across the mission strip to the third mission, Start: the loader
        // level fills its slider and loads that mission.
        [Fact]
        public void J2_DragToThirdMissionAndStartLoadsItThroughTheLoaderLevel()
        {
            // Strip positions and flags left by other tests are cleared so they cannot shift the
            // pick.
            ResetMenuStatics();
            Slider slider = null;
            // The engine loads levels empty, so this hook builds each level's objects as it
            // arrives; slider is captured so the loader's progress can be checked after the
            // switch.
            Engine.LevelLoaded = level =>
            {
                if (level == "missions") BuildMissionsLevel();
                if (level == "temp_scene") slider = BuildLoaderLevel();
            };
            var campaign = Make("missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn));
            // One frame lets the button wake before Campaign is called on it.
            Engine.Step();
            campaign.GetComponent<missions_btn>().Campaign();
            StepUntilLoaded("missions");
            Engine.Run(15);                       // the strip sets itself up after 0.2 s

            Drag(600f, 384f, 400f, 10);           // 200 px left over 10 frames, then let go
            // The strip saves its pick as a string index, so the third mission is "2".
            Assert.Equal("2", PlayerPrefs.GetString("mission"));

            // Start is looked up by name because the hook, not the test, built the missions level.
            GameObject.Find("simulation_btn").GetComponent<simulation_btn>().Mission_Start();
            StepUntilLoaded("temp_scene");
            // One frame after temp_scene arrives, the slider is expected to be full at 1 before
            // the mission level follows.
            Engine.Step();
            Assert.Equal(1f, slider.value);
            StepUntilLoaded("mission6");
            // Pick "2" leads to mission6, matching the row for "2" in
            // MissionPickStartsItsMissionByTheTable.
            Assert.Equal("uh60", PlayerPrefs.GetString("vehicle"));
        }

        [Fact]
        public void J2_BackFromMissionsLoadsMainMenu()
        {
            ResetMenuStatics();
            Application.LoadLevel("missions");
            Engine.LevelLoaded = level => { if (level == "missions") BuildMissionsLevel(); };
            StepUntilLoaded("missions");
            // Back_BTN is expected to reach the main menu within StepUntilLoaded's 200 frames.
            GameObject.Find("Back").GetComponent<Back>().Back_BTN();
            StepUntilLoaded("Main_menu");
        }

        // J3: in the main menu a drag on the location strip picks the desert; Start flies the last
        // mission's helicopter there.
        [Fact]
        public void J3_DragToDesertAndStartLoadsItsFreeFlightLevel()
        {
            ResetMenuStatics();
            // The saved vehicle is the one the free flight uses; its name ends the level name
            // checked below.
            PlayerPrefs.SetString("vehicle", "apache");
            Application.LoadLevel("Main_menu");
            Engine.LevelLoaded = level =>
            {
                if (level == "Main_menu") BuildMainMenuLevel();
                if (level == "temp_scene") BuildLoaderLevel();
            };
            StepUntilLoaded("Main_menu");
            Engine.Run(15);

            Drag(600f, 384f, 200f, 10);           // 400 px left: tropical -> desert
            // From slot 0 the strip lands on slot 3, which the location theory maps to the desert.
            Assert.Equal("desert", PlayerPrefs.GetString("location"));

            GameObject.Find("simulation_btn").GetComponent<simulation_btn>().Mission_Start();
            StepUntilLoaded("temp_scene");
            // Level_10 is the desert's number in the location table, and the suffix comes from the
            // saved vehicle.
            StepUntilLoaded("Level_10_apache");
        }

        // A new launch of the app: the strips open at the mission and location saved in the last one.
        [Fact]
        public void StripsOpenAtThePicksSavedInTheLastLaunch()
        {
            ResetMenuStatics();
            // These saved picks stand for what the last launch left; currentValue starts at 0
            // after ResetMenuStatics, so reading 3 and 5 later shows the strips took their slots
            // from PlayerPrefs.
            PlayerPrefs.SetString("mission", "5");
            PlayerPrefs.SetString("location", "desert");
            Engine.LevelLoaded = level =>
            {
                if (level == "Main_menu") BuildMainMenuLevel();
                if (level == "missions") BuildMissionsLevel();
            };
            Application.LoadLevel("Main_menu");
            StepUntilLoaded("Main_menu");
            Engine.Run(15);
            // 3 is the desert's slot, as in LocationSlotGivesItsFreeFlightLevel.
            Assert.Equal(3, SwipeControl_location.currentValue);
            Assert.Equal("desert", PlayerPrefs.GetString("location"));

            GameObject.Find("missions_btn").GetComponent<missions_btn>().Campaign();
            StepUntilLoaded("missions");
            Engine.Run(15);
            // The string "5" is read back as slot 5 and saved again unchanged.
            Assert.Equal(5, SwipeControl_mission.currentValue);
            Assert.Equal("5", PlayerPrefs.GetString("mission"));
        }

        // Held on the mission strip, the swipe sound plays on to its end: it is not started again each frame.
        [Fact]
        public void MissionStripSwipeSoundIsNotRestartedWhileTheDragIsHeld()
        {
            ResetMenuStatics();
            Application.LoadLevel("missions");
            Engine.LevelLoaded = level => { if (level == "missions") BuildMissionsLevel(); };
            StepUntilLoaded("missions");
            var sound = GameObject.Find("SwipeControl_mission").GetComponent<AudioSource>();
            // A 0.5 s clip leaves room to keep playing past the 0.3 s that the 15 frames below
            // take at 50 frames a second.
            sound.clip = new AudioClip { length = 0.5f };
            Engine.Run(15);

            Engine.Press(new Vector2(600f, 384f));
            Engine.Step();
            // Each frame moves the pointer 20 px further left, 300 px over 15 frames, which gives
            // the strip many frames in which a restart would reset the sound.
            for (int i = 1; i <= 15; i++)
            {
                Input.mousePosition = new Vector3(600f - 20f * i, 384f, 0f);
                Engine.Step();
            }
            Assert.True(sound.isPlaying);
            // A sound restarted on a late frame would read a time near zero; more than 0.2 s means
            // it started early in the drag and ran on.
            Assert.True(sound.time > 0.2f);
            Engine.Release();
            Engine.Step();
        }

        // The pick saved by the strip, through simulation_btn's codes and Menu_controls' table.
        [Theory]
        [InlineData("0", "mission0", "uh60")]
        [InlineData("1", "mission1", "mi8")]
        [InlineData("2", "mission6", "uh60")]
        [InlineData("6", "mission2", "uh60")]
        [InlineData("9", "mission9", "uh60")]
        [InlineData("10", "mission10", "mi24")]
        [InlineData("19", "mission19", "ch53")]
        [InlineData("35", "mission35", "pavehawk")]
        public void MissionPickStartsItsMissionByTheTable(string pick, string level, string vehicle)
        {
            // StartFromMissions stops one frame after Start, and nothing is built in temp_scene,
            // so the loader has not yet gone on to the mission itself.
            StartFromMissions(pick);
            Assert.Equal("temp_scene", Application.loadedLevelName);
            Assert.Equal(level, Menu_controls.temp_load);
            Assert.Equal(vehicle, PlayerPrefs.GetString("vehicle"));
        }

        // The strip's last slot saves "0000", which no start code matches: Start loads nothing.
        [Fact]
        public void LastMissionSlotStartsNothing()
        {
            StartFromMissions("0000");
            Assert.Equal("missions", Application.loadedLevelName);
            Assert.Equal("", PlayerPrefs.GetString("vehicle"));
        }

        // Low detail: temp_scene_menu under 1000 wide (or lowRes) adds "_LO"; Menu_controls at 960 wide
        // (or lowRes) prefixes "LO_".
        [Theory]
        [InlineData(0, 1024, false, "missions")]
        [InlineData(1, 999, false, "Main_menu_LO")]
        [InlineData(0, 999, false, "missions_LO")]
        [InlineData(1, 2048, true, "Main_menu_LO")]
        public void LoaderMenuLevelPicksLowDetailMenusOnSmallScreens(int freeflight, int width, bool lowRes, string level)
        {
            Resolution_script.lowRes = lowRes;
            // The width is set before the loader menu level is made, because the expected name
            // depends on it: 999 is under the 1000 limit and 1024 is not.
            Screen.width = width;
            PlayerPrefs.SetInt("freeflight", freeflight);
            Make("temp_scene_menu", typeof(temp_scene_menu));
            StepUntilLoaded(level);
            // lowRes is a static, so it is put back here for the tests that follow.
            Resolution_script.lowRes = false;
        }

        [Theory]
        [InlineData(960, false, "LO_mission3")]
        [InlineData(2048, true, "LO_mission3")]
        public void MissionStartPicksLowDetailLevelsAt960WideOrLowRes(int width, bool lowRes, string level)
        {
            Screen.width = width;
            StartFromMissions("3", lowRes);
            Assert.Equal(level, Menu_controls.temp_load);
            Resolution_script.lowRes = false;
        }

        [Fact]
        public void FreeFlightStartPicksLowDetailLevelAt960Wide()
        {
            ResetMenuStatics();
            // At 960 wide a free flight gets the same "LO_" prefix as a mission, so the vietnam
            // level 14 for uh60 becomes LO_Level_14_uh60.
            Screen.width = 960;
            PlayerPrefs.SetString("vehicle", "uh60");
            PlayerPrefs.SetString("location", "vietnam");
            StartFreeFlight();
            Assert.Equal("LO_Level_14_uh60", Menu_controls.temp_load);
        }

        // The location strip's slots, as the saved name and the free-flight level number.
        [Theory]
        [InlineData(0, "uh60", "tropical", "Level_11_uh60")]
        [InlineData(1, "mi24", "mountains", "Level_9_mi24")]
        [InlineData(2, "chinook", "carrier", "Level_12_chinook")]
        [InlineData(3, "kiowa", "desert", "Level_10_kiowa")]
        [InlineData(4, "v22", "afghanistan", "Level_13_v22")]
        [InlineData(5, "pavehawk", "vietnam", "Level_14_pavehawk")]
        public void LocationSlotGivesItsFreeFlightLevel(int slot, string vehicle, string location, string level)
        {
            ResetMenuStatics();
            PlayerPrefs.SetString("vehicle", vehicle);
            // The strip is built on its own, without the rest of the main menu, and startValue
            // sets the slot it opens on.
            var strip = Make("SwipeControl_location", typeof(AudioSource), typeof(SwipeControl_location));
            strip.GetComponent<SwipeControl_location>().startValue = slot;
            Engine.Run(15);                       // the strip sets itself up after 0.2 s
            StartFreeFlight();
            // The strip saves the slot's location name, and the level name is built from the
            // slot's level number and the saved vehicle: slot 3 with kiowa gives Level_10_kiowa.
            Assert.Equal(location, PlayerPrefs.GetString("location"));
            Assert.Equal(level, Menu_controls.temp_load);
            Assert.Equal("temp_scene", Application.loadedLevelName);
        }

        /// <summary>
        /// These are static fields on the game's scripts, so a value set in one test stays for the
        /// next unless it is cleared here; each journey test calls this before it touches the
        /// menus.
        /// </summary>
        static void ResetMenuStatics()
        {
            Resolution_script.lowRes = false;
            simulation_btn.flySimulation = false;
            ControlsInfo.flyTutorial = false;
            SwipeControl_mission.currentValue = 0;
            SwipeControl_location.currentValue = 0;
            // temp_load is set to null so an assert cannot pass on a name left by an earlier test.
            Menu_controls.temp_load = null;
        }

        // Loads "missions" with the given pick saved, presses Start and steps until Menu_controls acts.
        static void StartFromMissions(string pick, bool lowRes = false)
        {
            ResetMenuStatics();
            Engine.LevelLoaded = level =>
            {
                // Only the missions level gets objects; temp_scene stays empty, so after Start the
                // flow stops there with temp_load set.
                if (level != "missions") return;
                Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
                Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
                Make("Mission1", typeof(Mission1));
            };
            Application.LoadLevel("missions");
            StepUntilLoaded("missions");
            // lowRes is set after the missions level loads and right before Start, so it affects
            // only the level name that Start picks.
            Resolution_script.lowRes = lowRes;
            PlayerPrefs.SetString("mission", pick);
            GameObject.Find("simulation_btn").GetComponent<simulation_btn>().Mission_Start();
            // One frame after Start is when the callers expect temp_scene to be loaded and
            // temp_load to be set.
            Engine.Step();
        }

        // Builds the main menu's start button, menu controls and Mission1 beside what is there, then Start.
        static void StartFreeFlight()
        {
            var start = Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Make("Mission1", typeof(Mission1));
            // Two frames let the new objects wake and start before Start is pressed.
            Engine.Run(2);
            start.GetComponent<simulation_btn>().Mission_Start();
            Engine.Step();
        }

        // A player's drag: press at fromX, move evenly to toX over the given frames, let go there.
        static void Drag(float fromX, float y, float toX, int frames)
        {
            Engine.Press(new Vector2(fromX, y));
            // The press gets its own frame before any move, so the first move is read against the
            // press point.
            Engine.Step();
            for (int i = 1; i <= frames; i++)
            {
                // For a drag from 600 to 400 over 10 frames, each frame is 20 px further left
                // (580, 560 and so on), ending exactly on toX when i equals frames.
                Input.mousePosition = new Vector3(fromX + (toX - fromX) * i / frames, y, 0f);
                Engine.Step();
            }
            // The release comes after the last move, so the strip sees the finger let go at toX.
            Engine.Release();
            Engine.Step();
        }

        static void BuildMissionsLevel()
        {
            // The locked-mission button starts inactive and is handed to the strip as the object
            // it may show.
            var locked = new GameObject("mission_unactive_btn");
            locked.SetActive(false);
            var strip = Make("SwipeControl_mission", typeof(AudioSource), typeof(SwipeControl_mission)).GetComponent<SwipeControl_mission>();
            strip.partWidth = 300f;
            strip.maxValue = 29;
            // The touch area runs from y 234 to y 534 across the full 1024 width, so drags at y
            // 384 fall inside it.
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            strip.mission_unactive_btn = locked;
            strip.required_tex = new Texture2D(256, 128);
            Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Make("Mission1", typeof(Mission1));
            Make("Back", typeof(Image), typeof(AudioSource), typeof(Back));
        }

        static void BuildMainMenuLevel()
        {
            var strip = Make("SwipeControl_location", typeof(AudioSource), typeof(SwipeControl_location)).GetComponent<SwipeControl_location>();
            strip.partWidth = 300f;
            // Slots 0 to 5 give six locations, matching the six rows of
            // LocationSlotGivesItsFreeFlightLevel.
            strip.maxValue = 5;
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Make("Mission1", typeof(Mission1));
            Make("missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn));
        }

        static Slider BuildLoaderLevel()
        {
            var screen = new GameObject("LoadingScreen");
            // The loading screen starts inactive, and the loader receives it and the slider
            // through the fields set below.
            screen.SetActive(false);
            var slider = Make("Slider", typeof(Slider)).GetComponent<Slider>();
            var loader = Make("temp_scene", typeof(temp_scene)).GetComponent<temp_scene>();
            loader.slider = slider;
            loader.loadingScreen = screen;
            return slider;
        }
    }
}
