/*
 * Checks the player helicopter in a scene built in code: engine start and climb, the altitude and
 * speed readouts, a deck landing, fuel burn and refuel, tilt and pedal steering, autohover, the
 * V-22 mode buttons, the cockpit stick and HUD parts. PlayerHelicopter first resets the statics
 * the game scripts share. It then builds the ground, the helicopter and its controls, keeps each
 * object inactive until its fields are wired, and activates them together. Hovering and RefuelPad
 * build on it, and V22Controls adds the V-22 lever and buttons. Tests drive the scripts through
 * their button methods and Input.acceleration, step the engine and read the game's statics.
 */
using System;
using SOLDANOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Child comes from the Host base class and returns a named object under the given parent,
    /// carrying the given component types.
    /// </summary>
    public class FlightTests : Host
    {
        /// <summary>
        /// A static readonly field is read once, when the class is first used, so this keeps the
        /// original tank size that PlayerHelicopter restores after the bingo test shrinks it to
        /// 4000.
        /// </summary>
        static readonly int FullTank = Fuel.gameLength;

        // J8: the level starts with the rotor idling; the player stops the engine, starts it, and pulls the collective up.
        [Fact]
        public void EngineStartAndCollectiveUpMakeTheHelicopterClimb()
        {
            // The rotor idles at load, so the first Engine_START stops the engine, and 3500 steps
            // later the rotor is at zero.
            var heli = PlayerHelicopter();
            var engine = Find<engine_button>("engine_button");
            Engine.Step();
            engine.Engine_START();
            Engine.Run(3500);
            Assert.Equal(0f, helicopter_script.rotor_Velocity);
            Assert.True(Find<Paka_rotor>("Paka_rotor").rotationTurningOff); // 2 s after the spin-down reached zero

            // The second press starts the engine with the collective at 0.9. After 1500 steps it
            // is still starting, the rotor is between 0.15 and 0.25, and the helicopter still sits
            // at its load height of 1.
            engine.Engine_START();
            Find<Paka_rotor>("Paka_rotor").Paka_Changed(0.9f);
            Engine.Run(1500);
            Assert.True(engine_button.starting);
            Assert.InRange(helicopter_script.rotor_Velocity, 0.15f, 0.25f);
            Assert.Equal(1f, heli.transform.position.y, 2);

            // After 1000 more steps the start is done: rotor_Velocity equals the collective's 0.9
            // and the helicopter is climbing above 10 m.
            Engine.Run(1000);
            Assert.False(engine_button.starting);
            Assert.Equal(0.9f, helicopter_script.rotor_Velocity);
            Assert.True(heli.transform.position.y > 10f);
            Assert.True(heli.GetComponent<Rigidbody>().velocity.y > 1f);
        }

        // J9: the altitude readout shows the height of the helicopter's underside over the ground, in feet.
        [Fact]
        public void AltitudeReadoutFollowsTheHeightOverTheGround()
        {
            var heli = PlayerHelicopter();
            // Text_vyska uses its own object as its panel, and each readout writes to a Text
            // child; at rest both read 0.
            var alt = new GameObject("Text_vyska").AddComponent<Text_vyska>();
            alt.panel = alt.gameObject;
            alt.vyskaText = Child(alt.gameObject, "ALT", typeof(Text)).GetComponent<Text>();
            var spd = new GameObject("Text_rychlost").AddComponent<Text_rychlost>();
            spd.rychlostText = Child(spd.gameObject, "SPD", typeof(Text)).GetComponent<Text>();
            Engine.Step();
            Assert.Equal("ALT: 0 ft", alt.vyskaText.text);
            Assert.Equal("SPD: 0 kts", spd.rychlostText.text);

            Find<Paka_rotor>("Paka_rotor").Paka_Changed(0.9f);
            // The readouts are checked at 60 and then 180 steps after the collective goes to 0.9,
            // so they are compared while the helicopter climbs.
            foreach (int frames in new[] { 60, 120 })
            {
                Engine.Run(frames);
                // Feet are the height above the 1 m load height times 3.281, rounded: at y 31 that
                // is 30 × 3.281 = 98.43, so "ALT: 98 ft".
                Assert.Equal("ALT: " + Mathf.RoundToInt((heli.transform.position.y - 1f) * 3.281f) + " ft", alt.vyskaText.text);
                // Knots are the speed magnitude times 3, rounded, divided by 2.532 and rounded
                // again: a speed of 10 gives 30, then 11.85, so "SPD: 12 kts".
                float knots = Mathf.Round(Mathf.RoundToInt(heli.GetComponent<Rigidbody>().velocity.magnitude * 3f) / 2.532f);
                Assert.Equal("SPD: " + knots + " kts", spd.rychlostText.text);
            }
            Assert.True(Dashboard_Gauges_Script.vyskaInt > 60);
        }

        // J9, J7: set down at a walk on a ship's deck above the sea, the helicopter stops there and reads 0 ft over the deck.
        [Fact]
        public void TouchdownOnADeckReadsZeroAltitudeAndStops()
        {
            var heli = PlayerHelicopter();
            // The deck is a collider centred 5 up and 30 ahead, raised well above the Terrain.
            var deck = new GameObject("lod");
            deck.transform.position = new Vector3(0f, 5f, 30f);
            deck.transform.localScale = new Vector3(40f, 10f, 40f);
            deck.AddComponent<Collider>();
            Engine.Step();
            // Placed just above the deck, falling at 1 and moving forward at 2, the helicopter
            // must land. The altitude gauge must then read 0 over the deck top rather than its
            // height over the Terrain, and the speed gauge 0.
            heli.transform.position = new Vector3(0f, 11.2f, 30f);
            heli.GetComponent<Rigidbody>().velocity = new Vector3(0f, -1f, 2f);
            Engine.Run(100);
            Assert.Equal(0, Dashboard_Gauges_Script.vyskaInt);
            Assert.Equal(0, Dashboard_Gauges_Script.rychlostInt);
            // z is recorded after the first 100 steps and must not change over the next 100, so
            // the forward speed has stopped and the helicopter does not slide along the deck.
            float z = heli.transform.position.z;
            Engine.Run(100);
            Assert.Equal(z, heli.transform.position.z);
        }

        // J10: fly off the pad and burn, land back on it with the rotor slow, press refuel.
        [Fact]
        public void BurnThenRefuelOnThePadFillsTheTankAmmunitionAndRotor()
        {
            var heli = PlayerHelicopter();
            RefuelPad(heli);
            // Gun and rockets are added so the refuel has stocks to restock; their shooting flags
            // are statics and are cleared first.
            heli.AddComponent<apache_gun>();
            heli.AddComponent<apache_rockets>();
            GUI_gun.shooting = GUI_rockets.shooting = false;
            var fuel = new GameObject("Text_fuel").AddComponent<Text_fuel>();
            fuel.fuelText = Child(fuel.gameObject, "FUEL", typeof(Text)).GetComponent<Text>();
            var collective = Find<Paka_rotor>("Paka_rotor");
            var hover = Find<Hover>("Hover");

            // At 0.9 for 150 steps the helicopter leaves the pad's trigger, and the refuel button
            // is not shown.
            collective.Paka_Changed(0.9f);
            Engine.Run(150);
            Assert.False(Refuel_Script.inRefuelCollider);
            Assert.DoesNotContain("Image Refuel_button refuel", Engine.Shown);
            // Autohover holds the helicopter in the air for 1500 steps while fuel burns. Switching
            // it off, collective 0.6 for 700 steps brings it back down to y 1 over the pad, and
            // 0.2 keeps it there.
            hover.Autohover_BTN();
            Engine.Run(1500);
            hover.Autohover_BTN();
            collective.Paka_Changed(0.6f);
            Engine.Run(700);
            collective.Paka_Changed(0.2f);
            Engine.Step();
            Assert.Equal(1f, heli.transform.position.y, 2);
            // The burn has to leave the tank between 90 and 98.5 percent, so the refuel has
            // something to fill.
            Assert.InRange(Dashboard_Gauges_Script.fYz, 90f, 98.5f);
            Assert.Contains("Image Refuel_button refuel", Engine.Shown);

            // Each stock is set low and the main rotor damaged by 20 before the press, so each
            // check below passes only if the refuel reset that stock.
            apache_gun.bullet_amount = 200;
            apache_rockets.bullet_amount = 3;
            Flare_script.flare_number = 0;
            heli.GetComponentInChildren<Rotor_Destruction_Script>().TakeDamage(20);
            Find<Refuel_button_script>("Refuel_button").Refuel_BTN();
            Engine.Run(2);
            Assert.Equal("FUEL: 100%", fuel.fuelText.text);
            Assert.Equal(1200, apache_gun.bullet_amount);
            Assert.Equal(38, apache_rockets.bullet_amount);
            Assert.Equal(60, Flare_script.flare_number);
            Assert.Equal(50, Rotor_Destruction_Script.health);
        }

        // Tilt from a hover: forward gives speed along the nose; after calibrating, the held pose is level.
        [Theory]
        [InlineData(0f, 0.3f, false, 0f, 1f)]
        [InlineData(0f, 0.3f, true, 0f, 0f)]
        public void TiltGivesSpeedInItsDirection(float x, float y, bool calibrate, float east, float north)
        {
            var heli = Hovering();
            // The vector is normalized, so only its direction counts: (0, 0.3, −1) tips the device
            // forward from the flat (0, 0, −1) set at load.
            Input.acceleration = new Vector3(x, y, -1f).normalized;
            // Calibrating in the tipped pose makes it the new level, so the helicopter must stay
            // nearly still, under 0.5.
            if (calibrate) Find<Calibrate_Script>("Calibrate").Calibrate_GUI();
            Engine.Run(200);
            Vector3 v = heli.GetComponent<Rigidbody>().velocity;
            // Forward tilt must give more than 2 along the wanted direction and twice as much as
            // across it. For wanted (0, 1) the cross direction is (1, 0), so a velocity of (1, 4)
            // passes: 4 > 2 and 4 > 2 × 1.
            Vector2 along = new Vector2(v.x, v.z), wanted = new Vector2(east, north);
            if (calibrate) Assert.True(along.magnitude < 0.5f, "calibrated pose moved at " + along);
            else Assert.True(Vector2.Dot(along, wanted) > 2f && Vector2.Dot(along, wanted) > 2f * Mathf.Abs(Vector2.Dot(along, new Vector2(wanted.y, -wanted.x))), "moved at " + along);
            // In both cases autohover must keep the height between 25 and 45.
            Assert.InRange(heli.transform.position.y, 25f, 45f);
        }

        // A held pedal turns the nose its way (right: heading up), and the turn stops when it is let go.
        [Theory]
        [InlineData(true, 1f)]
        [InlineData(false, -1f)]
        public void PedalsYawTheHelicopterTheirWay(bool right, float sign)
        {
            // The pedal is held for 50 steps. turned is the signed heading change, so the right
            // pedal must give +5 to +90 degrees and the left the same range the other way.
            var heli = Hovering();
            if (right) Find<GUI_tail_rotor>("GUI_tail_rotor").Pedal_Right_Start();
            else Find<GUI_tail_rotor_negative>("GUI_tail_rotor_negative").Pedal_Left_Start();
            Engine.Run(50);
            if (right) Find<GUI_tail_rotor>("GUI_tail_rotor").Pedal_Right_Stop();
            else Find<GUI_tail_rotor_negative>("GUI_tail_rotor_negative").Pedal_Left_Stop();
            float turned = Mathf.DeltaAngle(0f, heli.transform.eulerAngles.y);
            Engine.Run(50);
            Assert.InRange(turned * sign, 5f, 90f);
            // Over the next 50 steps the heading may drift by no more than 2 degrees, showing the
            // turn stopped on release.
            Assert.InRange(Mathf.DeltaAngle(0f, heli.transform.eulerAngles.y) - turned, -2f, 2f);
        }

        // Autohover holds the height while the rotor turns at 0.45 or more, and lets go below it.
        [Fact]
        public void AutohoverHoldsTheHeightUntilTheRotorSlowsBelowItsLimit()
        {
            var heli = Hovering();
            var rb = heli.GetComponent<Rigidbody>();
            var collective = Find<Paka_rotor>("Paka_rotor");
            // At 0.5 the rotor is above the 0.45 limit, so hover must hold vertical speed within
            // ±0.5.
            collective.Paka_Changed(0.5f);
            Engine.Run(200);
            Assert.True(Hover.hoverIsOn);
            Assert.InRange(rb.velocity.y, -0.5f, 0.5f);
            // At 0.44, just under the limit, hover must switch off and the helicopter must sink
            // faster than 2.
            collective.Paka_Changed(0.44f);
            Engine.Run(100);
            Assert.False(Hover.hoverIsOn);
            Assert.True(rb.velocity.y < -2f);
        }

        // The V-22's mode buttons: flight above 280, take-off/conversion below 400, vertical below 320 (rychlostInt).
        [Fact]
        public void V22ModeButtonsChangeTheModeOnlyWithinTheirSpeedLimits()
        {
            var heli = PlayerHelicopter("v22");
            var (verti, to, flight) = V22Controls();
            var rb = heli.GetComponent<Rigidbody>();
            // 300 up keeps it airborne; the mode starts at 1 with the vertical button lit.
            heli.transform.position = new Vector3(0f, 300f, 0f);
            Engine.Step();
            Assert.Equal(1, v22_paka.current_mode);
            Assert.Contains("Image GUI_v22_btn_verti verti_on", Engine.Shown);
            // Speeds are chosen to fall between the limits. 100 must give a rychlostInt above 280
            // and below 320, 115 one between 320 and 400, and 140 one of 400 or more. A press
            // outside its limit leaves the mode as it was, so flight at 0 stays 1 and take-off at
            // 140 stays 3.
            var cases = new (float speed, Action press, int mode)[]
            {
                (0f, flight.V22_BTN_FLIGHT, 1), (0f, to.V22_BTN_TO, 2), (0f, verti.V22_BTN_VERTI, 1),
                (100f, flight.V22_BTN_FLIGHT, 3), (100f, verti.V22_BTN_VERTI, 1), (100f, flight.V22_BTN_FLIGHT, 3),
                (115f, verti.V22_BTN_VERTI, 3), (115f, to.V22_BTN_TO, 2), (115f, flight.V22_BTN_FLIGHT, 3),
                (140f, to.V22_BTN_TO, 3),
            };
            foreach (var c in cases)
            {
                rb.velocity = new Vector3(0f, 0f, c.speed);
                // One step after setting the speed lets the gauge read it before the button is
                // pressed.
                Engine.Step();
                c.press();
                Assert.Equal(c.mode, v22_paka.current_mode);
            }
            // After the last case leaves mode 3, a step must show the flight button on and the
            // vertical button off.
            Engine.Step();
            Assert.Contains("Image GUI_v22_btn_flight flight_on", Engine.Shown);
            Assert.Contains("Image GUI_v22_btn_verti verti_off", Engine.Shown);
        }

        // A cockpit stick on Joystick_pivot_simple turns from the angle it is set at in the cockpit model, not from straight up.
        [Fact]
        public void SimpleStickPivotTurnsFromItsAuthoredAngle()
        {
            var heli = PlayerHelicopter();
            var stick = Child(Child(heli, "Cockpit_camera_model"), "joystick", typeof(Renderer));
            // The stick's authored pose is −20 degrees about x, and rotationX of 10 must turn it
            // 10 degrees about its own up axis from that pose. The expected rotation is the
            // authored pose times AngleAxis(10, up), compared by angle to 2 places.
            stick.transform.localRotation = Quaternion.Euler(-20f, 0f, 0f);
            stick.AddComponent<Joystick_pivot_simple>();
            Joystick_pivot_simple.rotationX = 10f;
            Joystick_pivot_simple.rotationY = 0f;
            Engine.Step();
            Assert.Equal(0f, Quaternion.Angle(Quaternion.Euler(-20f, 0f, 0f) * Quaternion.AngleAxis(10f, Vector3.up), stick.transform.localRotation), 2);
        }

        // The tail rotor's blur disc is held tilted 10 degrees about z, keeping the helicopter's heading.
        [Fact]
        public void TailBlurDiscIsTiltedTenDegrees()
        {
            var heli = PlayerHelicopter();
            // With the helicopter at heading 90, the disc's up and right must each match heading
            // 90 plus a 10 degree roll, within 0.01.
            heli.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            var disc = Child(heli, "vrtule_fast_tail", typeof(Renderer), typeof(tail_rot_angle));
            Engine.Step();
            Quaternion tilted = Quaternion.Euler(0f, 90f, 10f);
            Assert.True(Vector3.Distance(tilted * Vector3.up, disc.transform.up) < 0.01f, "up " + disc.transform.up);
            Assert.True(Vector3.Distance(tilted * Vector3.right, disc.transform.right) < 0.01f, "right " + disc.transform.right);
        }

        // Each second's tick burns 1 below rotor 0.5, 2 between 0.5 and 0.7, 3 above; at 0.35 or less nothing flows.
        [Theory]
        [InlineData(0.3f, 0)]
        [InlineData(0.45f, 1)]
        [InlineData(0.6f, 2)]
        [InlineData(0.9f, 3)]
        public void FuelBurnsFasterWithMoreRotorSpeed(float rotor, int perTick)
        {
            PlayerHelicopter();
            // The first 100 steps let the rotor reach the set speed; the next 100 must take
            // exactly 100 × perTick off timerGui, so a rotor of 0.6 removes 200.
            Find<Paka_rotor>("Paka_rotor").Paka_Changed(rotor);
            Engine.Run(100);
            float before = Fuel.timerGui;
            Engine.Run(100);
            Assert.Equal(100 * perTick, before - Fuel.timerGui, 0);
        }

        // Bingo warnings at exactly 20 % and 10 %, each shown for 5 s; an empty tank then stops the rotor. A small tank keeps it short.
        [Fact]
        public void BingoWarningsAt20And10PercentAndAnEmptyTankStopsTheRotor()
        {
            // A 4000 tank keeps the run to empty short, and a rotor of 0.45 is above the 0.35
            // no-flow limit, so fuel keeps burning.
            PlayerHelicopter(tank: 4000);
            Find<Paka_rotor>("Paka_rotor").Paka_Changed(0.45f);
            Engine.Step();
            // The entry name is matched exactly, so only the bingo clone showing bingo_note
            // counts.
            Func<bool> warned = () => Engine.Shown.Contains("GUITexture bingo_prefab(Clone) bingo_note");
            foreach (float percent in new[] { 20f, 10f })
            {
                // Within 0.1 above each threshold no warning shows. At the threshold it shows one
                // step later, still shows after 240 more steps and is gone 20 after that, which
                // brackets its 5 s.
                RunUntil(() => Dashboard_Gauges_Script.fYz <= percent + 0.1f);
                Assert.False(warned());
                RunUntil(() => Dashboard_Gauges_Script.fYz <= percent);
                Engine.Step();
                Assert.True(warned());
                Engine.Run(240);
                Assert.True(warned());
                Engine.Run(20);
                Assert.False(warned());
            }
            // Once empty, the gauge must read 0 to 0.1 and the rotor must wind down to 0 within
            // 1500 steps, while the engine button itself stays on.
            RunUntil(() => Fuel.emptyFuel);
            Assert.InRange(Dashboard_Gauges_Script.fYz, 0f, 0.1f);
            RunUntil(() => helicopter_script.rotor_Velocity == 0f, 1500);
            Assert.False(engine_button.engineOff);
        }

        // The pad shows the refuel button whatever the rotor does; a press with the rotor still turning fills the tank,
        // and burning goes on from full.
        [Fact]
        public void RefuelWithTheRotorTurningFillsTheTankAndBurningGoesOnFromFull()
        {
            var heli = PlayerHelicopter();
            RefuelPad(heli);
            // At 0.6 the helicopter stays on the pad at y 1 for 2000 steps, burning down to 97–99
            // percent.
            Find<Paka_rotor>("Paka_rotor").Paka_Changed(0.6f);
            Engine.Run(2000);
            Assert.Equal(1f, heli.transform.position.y, 2);
            Assert.InRange(Dashboard_Gauges_Script.fYz, 97f, 99f);
            Assert.Contains("Image Refuel_button refuel", Engine.Shown);

            // The press must fill the tank to exactly 100 in one step; 500 steps later the gauge
            // is below full again, showing the burn went on.
            Find<Refuel_button_script>("Refuel_button").Refuel_BTN();
            Engine.Step();
            Assert.Equal(100f, Dashboard_Gauges_Script.fYz);
            Engine.Run(500);
            Assert.InRange(Dashboard_Gauges_Script.fYz, 99f, 99.9f);
        }

        // In the cockpit view the HUD's horizon line takes the helicopter's bank, opposite-signed, as the helicopter rolls.
        [Fact]
        public void HudHorizonLineTracksTheBankInTheCockpit()
        {
            var heli = Hovering();
            // inCockpit is set before the HUD line is built; acceleration x 0.5 rolls the
            // helicopter for 30 steps, and bank is read as a signed angle that must exceed 2
            // degrees.
            Flir_script.inCockpit = true;
            var line = Child(Child(heli, "Cockpit_camera_model"), "_HUD_line", typeof(Renderer), typeof(HUD_line));
            line.GetComponent<HUD_line>().player = heli;
            var second = Child(heli, "Horizont_line", typeof(Renderer), typeof(Horizont_line));
            Input.acceleration = new Vector3(0.5f, 0f, -1f).normalized;
            Engine.Run(30);
            float bank = Mathf.DeltaAngle(0f, heli.transform.eulerAngles.z);
            Assert.True(Mathf.Abs(bank) > 2f, "banked " + bank);
            Assert.Equal(-bank, Mathf.DeltaAngle(0f, line.transform.eulerAngles.z), 1);
            // The second horizon line copies the first's angle.
            Assert.Equal(-bank, Mathf.DeltaAngle(0f, second.transform.eulerAngles.z), 1);
        }

        // The HUD colour icon in the cockpit view (its GUITexture at 440,220 60x60 on this screen) cycles the HUD green, red, yellow and back.
        [Fact]
        public void HudColourIconCyclesGreenRedYellow()
        {
            PlayerHelicopter();
            Flir_script.inCockpit = true;
            // Both objects stay inactive until the icon's texture and the marker's material exist.
            var icon = Inactive("HUD_color");
            icon.AddComponent<GUITexture>();
            icon.AddComponent<HUD_color>().hudIcon = new Texture2D(1, 1) { name = "hud_icon" };
            var marker = Inactive("CockpitIndicator");
            marker.AddComponent<Renderer>().material = new Material();
            marker.AddComponent<CockpitIndicator>();
            icon.SetActive(true);
            marker.SetActive(true);
            Engine.Step();
            Assert.Equal(Color.green, marker.GetComponent<Renderer>().material.color);
            // The marker starts green. Each tap at 470,250 is the centre of the icon's rect (440 +
            // 30, 220 + 30), and each tap is a press step then a release step before the colour is
            // read.
            foreach (var colour in new[] { Color.red, Color.yellow, Color.green })
            {
                Engine.Press(new Vector2(470f, 250f));
                Engine.Step();
                Engine.Release();
                Engine.Step();
                Assert.Equal(colour, marker.GetComponent<Renderer>().material.color);
            }
        }

        /// <summary>The player helicopter as a flight level holds it, on the ground over a ground collider, with the
        /// flight controls, gauges and fuel that read it; the device is held flat at load, the rotor idles.</summary>
        private static GameObject PlayerHelicopter(string vehicle = "apache", int tank = 0)
        {
            // Statics outlive a scene, so each call first resets them: the vehicle choice, a flat
            // device, the tank size, pause, cockpit view, control and tail-rotor state, and
            // calibration.
            PlayerPrefs.SetString("vehicle", vehicle);
            Input.acceleration = new Vector3(0f, 0f, -1f);
            Fuel.gameLength = tank > 0 ? tank : FullTank;
            Pause_script.pauseValue = false;
            Flir_script.inCockpit = false;
            Fly_control.chopper = 0;
            helicopter_script.tailRotorDirection = 0;
            helicopter_script.calibratePressed = false;

            var ground = new GameObject("Terrain");
            ground.transform.position = new Vector3(0f, -5f, 0f);
            ground.transform.localScale = new Vector3(2000f, 10f, 2000f);
            ground.AddComponent<Collider>();
            new GameObject("warning_sound_GO").AddComponent<AudioSource>();

            var gui = Inactive("GUI_rotor");
            gui.AddComponent<GUI_rotor>();

            // The helicopter and the objects after it stay inactive until the loop at the end, so
            // no script starts before every field it reads is set.
            var heli = Inactive("player_Helicopter");
            heli.transform.position = new Vector3(0f, 1f, 0f);
            var rb = heli.AddComponent<Rigidbody>();
            rb.mass = 1500f;
            rb.angularDrag = 20f;
            heli.AddComponent<AudioSource>();
            // The body collider is a child named Collider, which RefuelPad finds by that name.
            Child(heli, "Collider", typeof(Collider)).transform.localScale = new Vector3(2f, 2f, 6f);
            var rotorUp = Child(heli, "main_Rotor_Up_model", typeof(Renderer));
            var hs = heli.AddComponent<helicopter_script>();
            hs.main_Rotor_Up_model = rotorUp;
            hs.main_Rotor_Down_model = Child(heli, "main_Rotor_Down_model");
            // Prefabs stays inactive, so the explosion, smoke, wreck and bingo objects under it
            // are never active in the hierarchy.
            var prefabs = Inactive("Prefabs");
            hs.explosion_Prefab = Child(prefabs, "explosion");
            hs.gearSmoke_prefab = Child(prefabs, "gearSmoke");
            hs.low_Vrak_explosion = Child(prefabs, "low_Vrak_explosion");
            heli.AddComponent<Fuel>();
            // Rotor damage sits on the upper rotor model, where the refuel test finds it with
            // GetComponentInChildren.
            var rotorDamage = rotorUp.AddComponent<Rotor_Destruction_Script>();
            rotorDamage.rotor_Name = "MainRotor";
            rotorDamage.smoke = Child(rotorUp, "smoke");

            var engine = Inactive("engine_button");
            engine.AddComponent<Image>();
            engine.AddComponent<AudioSource>();
            var eb = engine.AddComponent<engine_button>();
            // Sprite names appear in Engine.Shown entries such as "Image Refuel_button refuel",
            // which the tests match.
            eb.Off_texture = new Sprite { name = "engine_off" };
            eb.On_texture = new Sprite { name = "engine_on" };

            var paka = Inactive("Paka_rotor");
            paka.AddComponent<Slider>();
            var pr = paka.AddComponent<Paka_rotor>();
            pr.pakaImage = Child(paka, "paka", typeof(Image));
            pr.podkladImage = Child(paka, "podklad", typeof(Image));
            pr.podkladVyplnImage = Child(paka, "podklad_vypln", typeof(Image));

            var right = Inactive("GUI_tail_rotor");
            right.AddComponent<Image>();
            right.AddComponent<GUI_tail_rotor>().rightArrow = new Sprite { name = "right" };
            var left = Inactive("GUI_tail_rotor_negative");
            left.AddComponent<Image>();
            left.AddComponent<GUI_tail_rotor_negative>().leftArrow = new Sprite { name = "left" };

            var hover = Inactive("Hover");
            hover.AddComponent<Image>();
            hover.AddComponent<AudioSource>();
            var hv = hover.AddComponent<Hover>();
            hv.hoverOff = new Sprite { name = "hover_off" };
            hv.hoverOn = new Sprite { name = "hover_on" };

            var calibrate = Inactive("Calibrate");
            var cs = calibrate.AddComponent<Calibrate_Script>();
            cs.click_sound = calibrate.AddComponent<AudioSource>();
            cs.calibrate_BTN = Child(calibrate, "calibrate_BTN", typeof(Image));

            var dash = Inactive("Dashboard");
            var ds = dash.AddComponent<Dashboard_Gauges_Script>();
            ds.player_gameobject = heli;
            ds.bingo_prefab = Child(prefabs, "bingo_prefab", typeof(GUITexture));
            ds.bingo_prefab.AddComponent<bingo_fuel>().bingo_note = new Texture2D(1, 1) { name = "bingo_note" };

            var refuel = Inactive("Refuel_button");
            refuel.AddComponent<Image>();
            refuel.AddComponent<AudioSource>();
            refuel.AddComponent<Refuel_button_script>().refuelBtn = new Sprite { name = "refuel" };

            // Objects are switched on in this order, so the startup of GUI_rotor and the
            // helicopter runs before that of the controls and the dashboard.
            foreach (var go in new[] { gui, heli, engine, paka, right, left, hover, calibrate, dash, refuel }) go.SetActive(true);
            return heli;
        }

        /// <summary>Climbs on full collective, then holds the height on autohover, at about 30 m.</summary>
        private static GameObject Hovering()
        {
            // 150 steps at 0.9 climb, then 100 on autohover; the assert fails any test whose hover
            // did not engage.
            var heli = PlayerHelicopter();
            Find<Paka_rotor>("Paka_rotor").Paka_Changed(0.9f);
            Engine.Run(150);
            Find<Hover>("Hover").Autohover_BTN();
            Engine.Run(100);
            Assert.True(Hover.hoverIsOn);
            return heli;
        }

        /// <summary>The refuel pad's trigger around the helicopter's start, judging its body collider.</summary>
        private static void RefuelPad(GameObject heli)
        {
            var pad = Inactive("Refuel_pad");
            // A 12 × 12 × 4 trigger centred on the helicopter's load point, so the helicopter
            // starts inside it.
            pad.transform.position = new Vector3(0f, 1f, 0f);
            pad.transform.localScale = new Vector3(12f, 4f, 12f);
            pad.AddComponent<Collider>().isTrigger = true;
            // transform.Find needs the child named Collider, so this must run after
            // PlayerHelicopter.
            pad.AddComponent<Refuel_Script>().body_Collider = heli.transform.Find("Collider").gameObject;
            pad.SetActive(true);
        }

        /// <summary>The V-22's mode lever, nacelles and mode buttons.</summary>
        private static (GUI_v22_btn_verti, GUI_v22_btn_tq, GUI_v22_btn_flight) V22Controls()
        {
            var lever = Inactive("v22_paka");
            lever.AddComponent<Slider>();
            var vp = lever.AddComponent<v22_paka>();
            vp.pakaImage = Child(lever, "paka", typeof(Image));
            vp.podkladImage = Child(lever, "podklad", typeof(Image));
            vp.podkladVyplnImage = Child(lever, "podklad_vypln", typeof(Image));
            var nacelle = Inactive("Rotor_angle");
            nacelle.AddComponent<Rotor_angle>();
            var click = new GameObject("v22_packa_audio").AddComponent<AudioSource>();
            // Each mode button gets its own AudioSource, while all three share the click source.
            GameObject Button(string name)
            {
                var b = Inactive(name);
                b.AddComponent<AudioSource>();
                return b;
            }
            var verti = Button("GUI_v22_btn_verti");
            var v = verti.AddComponent<GUI_v22_btn_verti>();
            v.tex = verti.AddComponent<Image>();
            (v.Off_texture, v.On_texture, v.v22_packa_audio) = (new Sprite { name = "verti_off" }, new Sprite { name = "verti_on" }, click);
            var to = Button("GUI_v22_btn_tq");
            var t = to.AddComponent<GUI_v22_btn_tq>();
            t.tex = to.AddComponent<Image>();
            (t.Off_texture, t.On_texture, t.v22_packa_audio) = (new Sprite { name = "to_off" }, new Sprite { name = "to_on" }, click);
            var flight = Button("GUI_v22_btn_flight");
            var f = flight.AddComponent<GUI_v22_btn_flight>();
            f.tex = flight.AddComponent<Image>();
            (f.Off_texture, f.On_texture, f.v22_packa_audio) = (new Sprite { name = "flight_off" }, new Sprite { name = "flight_on" }, click);
            // The lever, nacelle and buttons are switched on together, once every sprite and audio
            // field is set.
            foreach (var go in new[] { lever, nacelle, verti, to, flight }) go.SetActive(true);
            return (v, t, f);
        }

        /// <summary>
        /// GameObject.Find skips inactive objects and returns null for a missing one, so a wrong or
        /// inactive name throws NullReferenceException here.
        /// </summary>
        private static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

        /// <summary>
        /// done is checked before each step, so a condition already true takes no step. The assert
        /// makes a condition never reached within frames steps fail instead of passing silently.
        /// </summary>
        private static void RunUntil(Func<bool> done, int frames = 5000)
        {
            for (int i = 0; i < frames && !done(); i++) Engine.Step();
            Assert.True(done());
        }

        /// <summary>
        /// Returned inactive so callers can add and wire components before any of them start.
        /// </summary>
        private static GameObject Inactive(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }
    }
}
