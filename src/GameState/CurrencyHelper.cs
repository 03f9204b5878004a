/*
 * Process-wide static state: Collector keeps one list per type, which components fill while
 * enabled, and CurrencyHelper keeps a single coin count that payments can take below zero.
 */
using System.Collections.Generic;

namespace GameState
{
    public static class Collector<T>
    {
        public static readonly List<T> collection = new();
    }

    public static class CurrencyHelper
    {
        private static int coins;

        public static int GetCurrencyAmount() => coins;

        public static void AddCurrency(int amount) => coins += amount;

        public static void PayCurrency(int amount) => coins -= amount;
    }
}
