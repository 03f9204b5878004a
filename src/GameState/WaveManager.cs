/*
 * Counts waves from 1, adding one for each skip-wave message once Awake has subscribed.
 */
using Core.Messaging;
using UnityEngine;

namespace GameState
{
    public class WaveManager : MonoBehaviour
    {
        public int wave = 1;

        private void Awake() => GameplayMessageBus.OnSkipWave += () => wave++;
    }
}
