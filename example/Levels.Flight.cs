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
        /// <summary>The project's layer collision matrix: the rotors (layer 8) pass through the triggers on Ignore Raycast (layer 2), pads and waypoints, and crash on anything else.</summary>
        const int RotorLayer = 8, TriggerLayer = 2;

        static void Flight(string level)
        {
            Physics.IgnoreLayerCollision(RotorLayer, TriggerLayer);
            var ground = Make("Terrain", typeof(Collider));
            ground.transform.position = new Vector3(0f, -5f, 0f);
            ground.transform.localScale = new Vector3(4000f, 10f, 4000f);
            Make("warning_sound_GO", typeof(AudioSource));
            Make("GUI_rotor", typeof(GUI_rotor));
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);

            heli = Make("player_Helicopter", typeof(Rigidbody), typeof(AudioSource), typeof(Collider));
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

            mainCamera = Make("main_Camera", typeof(Camera));
            mainCamera.tag = "MainCamera";
            mainCamera.transform.position = new Vector3(0f, 10f, -30f);
            Make("Cockpit_camera", typeof(Camera));
            Make("Flir_camera", typeof(Camera), typeof(GrayscaleEffect), typeof(Animation));
            Make("Cockpit_camera_model");
            Make("Camera_BTN", typeof(Image), typeof(AudioSource), typeof(Flir_script));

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

            string mission = level.StartsWith("LO_") ? level.Substring(3) : level;
            MenuPartsOfFlight(level);
            Weapons();
            if (mission.StartsWith("mission")) Mission(int.Parse(mission.Substring(7)));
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
            damage.smoke = Child(prefabs, name + "_smoke");
            return rotor;
        }
    }
}
