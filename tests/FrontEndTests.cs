using SOLDANOR;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FrontEndTests : Host
    {
        [Fact]
        public void MissionCodeLoadsItsMissionThroughTheLoaderLevel()
        {
            var menu = Make("Menu_controls", typeof(GUITexture), typeof(Menu_controls));
            Engine.Step();
            simulation_btn.flySimulation = true;
            Mission1.mission = 13;
            Engine.Step();
            Assert.Equal("apache", PlayerPrefs.GetString("vehicle"));
            Assert.Equal("mission3", Menu_controls.temp_load);
            Assert.Equal("temp_scene", Application.loadedLevelName);
        }
    }
}
