/*
 * Data for stat modifiers: each Modifier pairs a value with how it applies, and ModifierDictionary
 * maps a stat to at most one modifier, with one member in each enum.
 */
using System.Collections.Generic;

namespace Pawn.Stats
{
    public enum StatName
    {
        STAT_STAT_PICKUP_RANGE
    }

    public enum ModifierType
    {
        MULTIPLICATIVE
    }

    public class Modifier
    {
        public float value;

        public ModifierType type;

        public Modifier(float value, ModifierType type)
        {
            this.value = value;
            this.type = type;
        }
    }

    public class ModifierDictionary : Dictionary<StatName, Modifier>
    {
    }
}
