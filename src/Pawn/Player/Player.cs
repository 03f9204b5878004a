/*
 * The static field holds the most recently awakened player, and level rises by one per level-up
 * message.
 */
using Core.Messaging;

namespace Pawn.Player
{
    public class Player : Pawn
    {
        public static Player player;

        public int level = 1;

        protected override void Awake()
        {
            base.Awake();
            player = this;
            // The level passed with the message is ignored; each message adds exactly one.
            GameplayMessageBus.OnLevelUp += _ => level++;
        }
    }
}
