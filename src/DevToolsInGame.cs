/*
 * Replaces the base sequence, message and payload with debug actions for use during a run, each
 * bound to an F-key. Effect objects are built once in the constructor and reused. Because of that,
 * a second F5 press removes the same invincibility instance that the first press added. Awake
 * keeps the base setup and also hides the debug stats panel.
 */
using System.Collections.Generic;
using Core.Loading;
using Core.Messaging;
using GameState;
using Missions;
using Pawn;
using Pawn.Effects;
using Pawn.Effects.CommandPattern;
using Pawn.Effects.ConcreteEffects;
using Pawn.Enemies;
using Pawn.Player;
using Pawn.Stats;
using Pickups;
using UnityEngine;

public class DevToolsInGame : DevTools
{
    /// <summary>
    /// Tracks whether invincible is currently applied to the player. It flips on every F5 press, so
    /// presses alternate between adding and removing the effect.
    /// </summary>
    private bool isInvincible;

    private InvulnerablePermanentEffect invincible;

    private WipeAllEnemiesInstantEffect wipe;

    private TimeSlowDurationalEffect timeSlow;

    private DurationalModifierEffect magnet;

    [SerializeField]
    private GameObject debugStats;

    private bool isDebugStatsOpen;

    protected override string CheatCode => "viltrum";
    protected override string CheatMessage => "EARTH ISN'T YOURS TO CONQUER";

    public DevToolsInGame()
    {
        invincible = new InvulnerablePermanentEffect();
        wipe = new WipeAllEnemiesInstantEffect();
        timeSlow = new TimeSlowDurationalEffect(10, -0.9f);
        
        var modifiers = new ModifierDictionary();

        modifiers.Add(StatName.STAT_STAT_PICKUP_RANGE, new Modifier(1000, ModifierType.MULTIPLICATIVE));

        magnet = new DurationalModifierEffect(modifiers, 0.2f, null);
    }
    
    protected override void Awake()
    {
        base.Awake();
        
        debugStats.SetActive(false);
    }
    
    /// <summary>
    /// Does not call the base payload, so the base keys for currency, unlocks, stat reset and
    /// reroll do nothing here. The else-if chain runs at most one action per frame, with F3 first.
    /// </summary>
    protected override void Payload()
    {
        if (Input.GetKeyDown(KeyCode.F3))
        {
            // F3 toggles here instead of showing only while held, so the stats panel and the text
            // stay visible together until F3 is pressed again.
            isDebugStatsOpen = !isDebugStatsOpen;
            debugStats.SetActive(isDebugStatsOpen);
            text.SetActive(isDebugStatsOpen);
        }
        
        else if (Input.GetKeyDown(KeyCode.F5))
        {
            if (!isInvincible)
            {
                Player.player.effectInvoker.AddEffect(invincible);
                print("Added invincibility via Omniman");

            }
            else
            {
                Player.player.effectInvoker.RemoveEffect(invincible);
                print("Reset invincibility via Omniman");
            }

            isInvincible = !isInvincible;
        }
        
        else if (Input.GetKeyDown(KeyCode.F6))
        {
            GameplayMessageBus.InvokeLevelUp(-1);
            print("Level up via Omniman");
        }
        
        else if (Input.GetKeyDown(KeyCode.F7))
        {
            // Loops over a copy of the collection, so enemies that leave it while taking damage
            // cannot disturb the iteration.
            foreach (Enemy e in new List<Enemy>(Collector<Enemy>.collection))
            {
                e.ReceiveDamage(new DamageData() {amount = 1000, isCritical = true});
            }
            
            print("Damage all via Omniman");
        }
        
        else if (Input.GetKeyDown(KeyCode.F8))
        {
            GameplayMessageBus.InvokeOnSkipWave();
            print("Skipping this wave via Omniman");
        }
        
        else if (Input.GetKeyDown(KeyCode.F9))
        {
            // Uses the same snapshot approach. Pickups are only deactivated, not destroyed.
            foreach (Pickup p in new List<Pickup>(Collector<Pickup>.collection))
            {
                p.gameObject.SetActive(false);
            }
            
            print("Removing all experience orbs in rotation via Omniman");
        }
        
        else if (Input.GetKeyDown(KeyCode.F11))
        {
            // Each press adds the same timeSlow instance again.
            Player.player.effectInvoker.AddEffect(timeSlow);
        }
    }
}
