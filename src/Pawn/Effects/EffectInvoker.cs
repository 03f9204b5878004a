/*
 * Tracks each active effect on one pawn with its remaining seconds: adding runs Execute once,
 * removing runs Undo once, and Update counts down and removes expired effects.
 */
using System.Collections.Generic;

namespace Pawn.Effects.CommandPattern
{
    public class EffectInvoker
    {
        private readonly Pawn pawn;

        private readonly Dictionary<Effect, float> timeLeft = new();

        public EffectInvoker(Pawn pawn) => this.pawn = pawn;

        public void AddEffect(Effect effect)
        {
            // Re-adding an effect that is already active only resets its timer, so Execute is not
            // run twice.
            if (!timeLeft.ContainsKey(effect))
            {
                effect.Execute(pawn);
            }

            timeLeft[effect] = effect.duration;
        }

        public void RemoveEffect(Effect effect)
        {
            if (timeLeft.Remove(effect))
            {
                effect.Undo(pawn);
            }
        }

        public void Update(float seconds)
        {
            // Iterates over a copy because RemoveEffect changes the dictionary. Zero-duration
            // effects stay until removed; a 5 s effect ticked by 0.1 s frames goes after about 50
            // ticks.
            foreach (var effect in new List<Effect>(timeLeft.Keys))
            {
                if (effect.duration != 0 && (timeLeft[effect] -= seconds) <= 0)
                {
                    RemoveEffect(effect);
                }
            }
        }
    }
}
