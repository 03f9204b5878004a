/*
 * A static reroll event makes each awake MissionManager swap its side mission for a different one
 * from a fixed list of three.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Missions
{
    public static class MissionMessageBus
    {
        public static event Action OnRerollSideMission;

        public static void InvokeOnRerollSideMission() => OnRerollSideMission?.Invoke();
    }

    public class MissionManager : MonoBehaviour
    {
        private static readonly string[] sideMissions = { "Kill 100", "Collect 50", "Survive 5" };

        public string sideMission = sideMissions[0];

        private void Awake() => MissionMessageBus.OnRerollSideMission += RerollSideMission;

        /// <summary>
        /// Filtering out the current mission leaves two, and Range's exclusive max gives index 0 or
        /// 1; e.g. from "Kill 100" it yields "Collect 50" or "Survive 5", never the same mission.
        /// </summary>
        private void RerollSideMission() => sideMission = sideMissions.Where(m => m != sideMission).ElementAt(UnityEngine.Random.Range(0, sideMissions.Length - 1));
    }
}
