// The missions' objects in a campaign level: waypoints and guidance, the mission's goal and failure, the complete and failed screens.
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
        /// <summary>Mission N's objects (level "missionN" or "LO_missionN").</summary>
        static void Mission(int mission)
        {
            var waypoints = new Transform[3];
            Type[] triggers = { typeof(waypoint1), typeof(waypoint2), typeof(waypoint3) };
            for (int i = 0; i < 3; i++)
            {
                var waypoint = Make("waypoint" + (i + 1), typeof(Collider), typeof(AudioSource), triggers[i]);
                waypoint.GetComponent<Collider>().isTrigger = true;
                waypoint.layer = TriggerLayer;
                waypoint.transform.position = new Vector3(0f, 30f, 300f * (i + 1));
                waypoint.transform.localScale = Vector3.one * 40f;
                waypoints[i] = waypoint.transform;
            }
            var guide = Make("target_waypoint", typeof(target_waypoint)).GetComponent<target_waypoint>();
            guide.target = waypoints[0]; guide.target2 = waypoints[1]; guide.target3 = waypoints[2]; guide.target4 = guide.target5 = pad.transform;
            guide.aTexture = guide.bTexture = guide.cTexture = new Texture2D(30, 30) { name = "waypoint_marker" };
            guide.CockpitCamera = mainCamera.GetComponent<Camera>();
            var complete = Button("Mission_complete", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_complete));
            complete.GetComponent<Mission_complete>().guiComplete = new Texture2D(400, 200) { name = "mission_complete" };
            // The mission's own goal, where the level holds what it reads.
            if (mission == 0) complete.AddComponent<Complete_mission_0>();
            Enemies(mission);
            var failed = Button("Mission_failed", new Vector3(0.5f, 0.5f, 0f), typeof(AudioSource), typeof(Mission_failed));
            failed.GetComponent<Mission_failed>().GUI_missionFailed = new Texture2D(400, 200) { name = "mission_failed" };
            failed.GetComponent<Mission_failed>().target = Make("target", typeof(Renderer));
        }
    }
}
