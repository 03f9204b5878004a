/*
 * Watches for a typed key sequence each frame and, once the whole sequence is entered, switches on
 * a shared flag and then runs debug key actions every frame. Update moves comboMeter through
 * CheatCode one character at a time and resets it on any other key. On the last character it sets
 * isOn, prints CheatMessage and flashes the image through a short coroutine. From then on Payload
 * runs every frame. Subclasses override CheatCode, CheatMessage, Awake and Payload to supply their
 * own sequence and actions.
 */
using System.Collections;
using System.Collections.Generic;
using Missions;
using Tracking;
using UnityEngine;
using UnityEngine.Serialization;

public class DevTools : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every DevTools and DevToolsInGame instance. Completing any
    /// instance's sequence therefore turns on the payload for all of them, and this class never
    /// clears it.
    /// </summary>
    public static bool isOn;

    /// <summary>
    /// Index into CheatCode of the next expected key, kept between 0 and CheatCode.Length - 1.
    /// </summary>
    private int comboMeter;

    [SerializeField]
    protected GameObject image;

    [SerializeField]
    protected GameObject text;

    protected virtual string CheatCode => "fromage";
    protected virtual string CheatMessage => "CHEESE INITIATED";

    protected virtual void Awake()
    {
        // Both start hidden. The image appears only during the flash, and the text only while F3
        // is held in the base payload.
        image.SetActive(false);
        text.SetActive(false);
    }

    private void Update()
    {
        if (!isOn)
        {
            // Input.GetKeyDown takes a key name, so the expected character is turned into a
            // one-letter string. With "fromage", once 'f' and 'r' are entered comboMeter is 2 and
            // only 'o' advances it.
            if (Input.GetKeyDown(CheatCode[comboMeter].ToString()))
            {
                // Stops before stepping past the last index. For a seven-letter code, the press
                // matched at index 6 completes the sequence instead of incrementing.
                if (comboMeter < CheatCode.Length - 1)
                {
                    comboMeter++;
                }
                else
                {
                    isOn = true;
                    print(CheatMessage);
                    FlashImage();
                }
            }
            else if (Input.anyKeyDown)
            {
                // Any other key press starts the sequence over. Frames with no key press leave
                // progress as it is.
                comboMeter = 0;
            }
        }

        // This is a separate check rather than an else, so the payload already runs in the frame
        // the sequence completes.
        if (isOn)
        {
            Payload();
        }
    }
    
    /// <summary>
    /// Each F-key branch returns after its action, so at most one of F5, F6, F8, F9 and F10 fires
    /// per frame, tested in that order. F3 is handled first and on its own.
    /// </summary>
    protected virtual void Payload()
    {
        // The text is visible only while F3 is held and is hidden again on release.
        text.SetActive(Input.GetKey(KeyCode.F3));
        
        if (Input.GetKeyDown(KeyCode.F5))
        {
            // Pays an amount equal to the balance read just before, which the message reports as a
            // reset to zero.
            GameState.CurrencyHelper.PayCurrency(GameState.CurrencyHelper.GetCurrencyAmount());
            print("Reset coins to 0 via cheese");
            return;
        }
        
        if (Input.GetKeyDown(KeyCode.F6))
        {
            // With integer arguments the upper bound is exclusive, so between 9000 and 10999 coins
            // are added.
            var c = Random.Range(9000, 11000);

            GameState.CurrencyHelper.AddCurrency(c);
            print($"Added {c} coins to inventory via cheese");
            return;
        }
        
        if (Input.GetKeyDown(KeyCode.F8))
        {
            // Sets every listed unlock flag to true at once. Nothing in this class sets them back
            // to false.
            Core.Loading.PlayerPreferences.isWeaponUnlockedMissileRain = true;
            Core.Loading.PlayerPreferences.isWeaponUnlockedCyberBurst = true;
            Core.Loading.PlayerPreferences.isWeaponUnlockedPhotonBlaster = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedAOE = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedPickupRange = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedXpMultiplier = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedCurrencyMultiplier = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedRegeneration = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedCritChance = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedGetHitChance = true;
            Core.Loading.PlayerPreferences.isModuleUnlockedKnockback = true;
            Core.Loading.PlayerPreferences.isAugUnlockedGatlingGun = true;
            Core.Loading.PlayerPreferences.isAugUnlockedRazorBlade = true;
            Core.Loading.PlayerPreferences.isAugUnlockedIonBarrier = true;
            Core.Loading.PlayerPreferences.isAugUnlockedPlasmaCannon = true;
            Core.Loading.PlayerPreferences.isAugUnlockedCyberBurst = true;
            Core.Loading.PlayerPreferences.isAugUnlockedSatelliteBomb = true;
            Core.Loading.PlayerPreferences.isAugUnlockedPhotonBlaster = true;
            Core.Loading.PlayerPreferences.isAugUnlockedLaserOrb = true;
            Core.Loading.PlayerPreferences.isAugUnlockedLightningGauntlet = true;
            Core.Loading.PlayerPreferences.isAugUnlockedProjectileSpeed = true;
            Core.Loading.PlayerPreferences.isAugUnlockedRegeneration = true;
            Core.Loading.PlayerPreferences.isAugUnlockedPickupRange = true;
            Core.Loading.PlayerPreferences.isAugUnlockedXpMultiplier = true;
            Core.Loading.PlayerPreferences.isAugUnlockedKnockback = true;
            Core.Loading.PlayerPreferences.isAugUnlockedCooldown = true;
            Core.Loading.PlayerPreferences.isAugUnlockedMoveSpeed = true;
            Core.Loading.PlayerPreferences.isAugUnlockedCurrencyMultiplier = true;
            Core.Loading.PlayerPreferences.isAugUnlockedMaxHealth = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedEnemyOneHitChance = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedEnemySpeedReduction = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedExtraDraftOptionChance = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedHealthPackDropChance = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedRedraft = true;
            Core.Loading.PlayerPreferences.isSkillUnlockedRevive = true;
            Core.Loading.PlayerPreferences.isUltimateUnlockedOverdrive = true;
            Core.Loading.PlayerPreferences.isUltimateUnlockedBarrageFire = true;
            Core.Loading.PlayerPreferences.isUltimateUnlockedFlameGrenade = true;

            print("All augmentations unlocked via cheese");
            return;
        }

        if (Input.GetKeyDown(KeyCode.F9))
        {
            TrackingMessageBus.InvokeResetStats();
            print("Reset Steam achievements via cheese");
            return;
        }

        if (Input.GetKeyDown(KeyCode.F10))
        {
            MissionMessageBus.InvokeOnRerollSideMission();
            print("Rerolled side missions via cheese");
        }
    }

    private void FlashImage()
    {
        StartCoroutine(FlashImageCoroutine());
    }

    private IEnumerator FlashImageCoroutine()
    {
        image.SetActive(true);
        
        // WaitForSeconds counts scaled time, so the 0.2-second flash lasts longer whenever the
        // time scale is below 1.
        yield return new WaitForSeconds(0.2f);
        
        image.SetActive(false);
    }
}
