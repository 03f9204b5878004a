/*
 * Concrete effects for EffectInvoker: invulnerability sets and clears the pawn's flag, time slow
 * shifts the global time scale by its amount and shifts it back on undo, and the last two keep
 * only a duration, so running them changes nothing.
 */
using Pawn.Stats;
using UnityEngine;

namespace Pawn.Effects.ConcreteEffects
{
    public class InvulnerablePermanentEffect : Effect
    {
        public override void Execute(Pawn pawn) => pawn.isInvulnerable = true;

        public override void Undo(Pawn pawn) => pawn.isInvulnerable = false;
    }

    public class TimeSlowDurationalEffect : Effect
    {
        private readonly float amount;

        public TimeSlowDurationalEffect(float duration, float amount)
        {
            this.duration = duration;
            this.amount = amount;
        }

        /// <summary>
        /// The amount is added, so a slow needs a negative value; e.g. -0.9 takes scale 1 to 0.1,
        /// and Undo restores 1 if nothing else changed the scale meanwhile.
        /// </summary>
        public override void Execute(Pawn pawn) => Time.timeScale += amount;

        public override void Undo(Pawn pawn) => Time.timeScale -= amount;
    }

    public class WipeAllEnemiesInstantEffect : Effect
    {
    }

    public class DurationalModifierEffect : Effect
    {
        /// <summary>
        /// The modifiers and the visual are ignored; only the duration is kept.
        /// </summary>
        public DurationalModifierEffect(ModifierDictionary modifiers, float duration, GameObject visual) => this.duration = duration;
    }
}
