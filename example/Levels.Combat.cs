// The player's weapons in a flight level, per vehicle (PlayerPrefs "vehicle"), and the enemies.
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
        /// <summary>The weapons of the vehicle flown.</summary>
        static void Weapons()
        {
        }
    }
}
