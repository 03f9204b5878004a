/*
 * Static events carry level-ups and wave skips from whoever raises them to every subscribed
 * listener; raising one with no subscribers does nothing.
 */
using System;

namespace Core.Messaging
{
    public static class GameplayMessageBus
    {
        public static event Action<int> OnLevelUp;

        public static event Action OnSkipWave;

        public static void InvokeLevelUp(int level) => OnLevelUp?.Invoke(level);

        public static void InvokeOnSkipWave() => OnSkipWave?.Invoke();
    }
}
