/*
 * A pawn holds health, an invulnerability flag and an effect invoker that Awake creates and Update
 * ticks with unscaled time, so effect durations ignore the time scale.
 */
using Pawn.Effects.CommandPattern;
using UnityEngine;

namespace Pawn
{
    public struct DamageData
    {
        public float amount;

        public bool isCritical;
    }

    public class Pawn : MonoBehaviour
    {
        public float health = 100;

        public bool isInvulnerable;

        public EffectInvoker effectInvoker;

        protected virtual void Awake() => effectInvoker = new EffectInvoker(this);

        private void Update() => effectInvoker.Update(Time.unscaledDeltaTime);

        public void ReceiveDamage(DamageData damage)
        {
            // An invulnerable pawn skips the subtraction entirely; otherwise health at or below
            // zero deactivates the object, e.g. 100 minus 1000 leaves -900.
            if (!isInvulnerable && (health -= damage.amount) <= 0)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
