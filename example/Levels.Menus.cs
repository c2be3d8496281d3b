// The menus' levels: the main menu, the missions strip and the loader levels.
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
        static void MenuControls()
        {
            Make("simulation_btn", typeof(Image), typeof(AudioSource), typeof(simulation_btn));
            Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Make("Mission1", typeof(Mission1));
        }

        static void MainMenu()
        {
            var strip = Make("SwipeControl_location", typeof(AudioSource), typeof(SwipeControl_location)).GetComponent<SwipeControl_location>();
            strip.partWidth = 300f;
            strip.maxValue = 5;
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            MenuControls();
            Make("missions_btn", typeof(Image), typeof(AudioSource), typeof(missions_btn));
            Make("ControlsInfo", typeof(Image), typeof(AudioSource), typeof(ControlsInfo));
            Button("Tutorial", new Vector3(0.9f, 0.1f, 0f), typeof(AudioSource), typeof(Tutorial));
            Button("help_button", new Vector3(0.1f, 0.9f, 0f), typeof(help_button));
            Make("music", typeof(AudioSource), typeof(music));
            Make("variables_reset", typeof(variables_reset));
        }

        static void Missions()
        {
            var strip = Make("SwipeControl_mission", typeof(AudioSource), typeof(SwipeControl_mission)).GetComponent<SwipeControl_mission>();
            strip.partWidth = 300f;
            strip.maxValue = 29;
            strip.mouseRect = new Rect(0f, 234f, 1024f, 300f);
            strip.mission_unactive_btn = new GameObject("mission_unactive_btn");
            strip.mission_unactive_btn.SetActive(false);
            strip.required_tex = new Texture2D(256, 128);
            MenuControls();
            Make("Back", typeof(Image), typeof(AudioSource), typeof(Back));
        }

        static void Loader()
        {
            var loader = Make("temp_scene", typeof(temp_scene)).GetComponent<temp_scene>();
            loader.slider = Make("Slider", typeof(Slider)).GetComponent<Slider>();
            loader.loadingScreen = new GameObject("LoadingScreen");
            loader.loadingScreen.SetActive(false);
        }
    }
}
