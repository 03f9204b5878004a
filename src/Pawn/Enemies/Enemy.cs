/*
 * Enemies join Collector<Enemy> on enable and leave on disable, so its count is the number of
 * awake, active enemies.
 */
using GameState;

namespace Pawn.Enemies
{
    public class Enemy : Pawn
    {
        private void OnEnable() => Collector<Enemy>.collection.Add(this);

        private void OnDisable() => Collector<Enemy>.collection.Remove(this);
    }
}
