/*
 * Base effect whose Execute and Undo do nothing; a duration of zero means EffectInvoker never
 * expires it.
 */
namespace Pawn.Effects
{
    public abstract class Effect
    {
        public float duration;

        public virtual void Execute(Pawn pawn)
        {
        }

        public virtual void Undo(Pawn pawn)
        {
        }
    }
}
