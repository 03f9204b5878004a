// Plays the engine's part: loads a scene, plays a frame a line of keys.
using System;
using System.Linq;
using System.Reflection;
using Core.Loading;
using GameState;
using Missions;
using Pawn.Enemies;
using Pawn.Player;
using Pickups;
using Tracking;
using UnityEngine;

/// <summary>
/// Acts as the engine's host: builds the scene, feeds it frames and prints the status line.
/// </summary>
public static class Program
{
    public static void LoadScene(bool inGame)
    {
        // Deactivating before clearing sends OnDisable to awake components, so enemies and pickups
        // leave their Collector lists instead of being counted after a reload.
        GameObject.scene.ForEach(o => o.SetActive(false));
        GameObject.scene.Clear();
        var tools = new GameObject("DevTools");
        DevTools devTools = inGame ? tools.AddComponent<DevToolsInGame>() : tools.AddComponent<DevTools>();
        // Each non-public instance field GetFields finds with SerializeField gets a fresh object
        // named after the field; these join the scene, which is how Status can list image, text or
        // debugStats.
        foreach (var field in devTools.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsDefined(typeof(SerializeField))))
        {
            field.SetValue(devTools, new GameObject(field.Name));
        }

        new GameObject("MissionManager").AddComponent<MissionManager>();
        new GameObject("SteamTracker").AddComponent<SteamTracker>();
        new GameObject("WaveManager").AddComponent<WaveManager>();
        new GameObject("Player").AddComponent<Player>();
        // Three enemies and three pickups, counted once the next frame wakes and enables them.
        for (var i = 0; i < 3; i++)
        {
            new GameObject("Enemy").AddComponent<Enemy>();
            new GameObject("Pickup").AddComponent<Pickup>();
        }
    }

    public static string Status()
    {
        var shown = GameObject.scene.Where(o => o.activeSelf && new[] { "image", "text", "debugStats" }.Contains(o.name)).Select(o => o.name);
        // Reads Player.player, which is set only in Player.Awake, so at least one frame must run
        // after LoadScene; unlocked counts PlayerPreferences' public fields that read true.
        return $"coins {CurrencyHelper.GetCurrencyAmount()}, unlocked {typeof(PlayerPreferences).GetFields().Count(f => (bool)f.GetValue(null))}, side mission {GameObject.FindObjectOfType<MissionManager>().sideMission}, level {Player.player.level}, wave {GameObject.FindObjectOfType<WaveManager>().wave}, enemies {Collector<Enemy>.collection.Count}, pickups {Collector<Pickup>.collection.Count}, invulnerable {Player.player.isInvulnerable}, time scale {Time.timeScale:0.##}, shown: {string.Join(", ", shown)}";
    }

    public static void Main(string[] args)
    {
        // Any first argument other than "menu", including none, loads the in-game tools.
        LoadScene(args.FirstOrDefault() != "menu");
        var last = "";
        // Starting from an empty line runs a keyless first frame that wakes every component before
        // the first status; the loop ends when input ends and ReadLine gives null.
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            GameObject.Frame(0.1f, line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Prints only when the status changed, so a line with no effect prints nothing.
            if (Status() != last)
            {
                Console.WriteLine(last = Status());
            }
        }
    }
}
