/*
 * A reset-stats message makes each awake SteamTracker reset all user stats, achievements included,
 * so two trackers would reset twice.
 */
using System;
using Steamworks;
using UnityEngine;

namespace Tracking
{
    public static class TrackingMessageBus
    {
        public static event Action OnResetStats;

        public static void InvokeResetStats() => OnResetStats?.Invoke();
    }

    public class SteamTracker : MonoBehaviour
    {
        private void Awake() => TrackingMessageBus.OnResetStats += () => SteamUserStats.ResetAllStats(true);
    }
}
