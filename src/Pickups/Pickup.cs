/*
 * Pickups join Collector<Pickup> on enable and leave on disable, so its count is the number of
 * awake, active pickups.
 */
using GameState;
using UnityEngine;

namespace Pickups
{
    public class Pickup : MonoBehaviour
    {
        private void OnEnable() => Collector<Pickup>.collection.Add(this);

        private void OnDisable() => Collector<Pickup>.collection.Remove(this);
    }
}
