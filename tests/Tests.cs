/*
 * Drives the scene through Program and GameObject.Frame, typing a code one letter per 0.1 s frame
 * and then pressing function keys, and checks the status line Program builds. Type sets
 * DevTools.isOn to false and reloads the scene before typing; Press plays one frame with one key.
 */
using Pawn;
using Pawn.Player;
using Steamworks;
using UnityEngine;
using Xunit;

public class Tests
{
    private static string Type(bool inGame, string code)
    {
        DevTools.isOn = false;
        Program.LoadScene(inGame);
        foreach (var letter in code)
        {
            GameObject.Frame(0.1f, letter.ToString());
        }

        return Program.Status();
    }

    private static string Press(string key)
    {
        GameObject.Frame(0.1f, key);
        return Program.Status();
    }

    [Fact]
    public void MenuCodeAndKeys()
    {
        // Before any code is typed, F6 is expected to leave the status unchanged.
        Assert.Equal(Type(false, "x"), Press("F6"));
        // One stray letter inside the code keeps the image hidden, while the clean code shows it.
        Assert.EndsWith(": ", Type(false, "fromxage"));
        Assert.EndsWith("image", Type(false, "fromage"));
        // A further 0.2 s frame with no keys is expected to hide the image again.
        GameObject.Frame(0.2f);
        Assert.EndsWith(": ", Program.Status());
        Assert.EndsWith("text", Press("F3"));
        // The slice [6..] skips "coins " to parse the count, which F6 must put between 9000 and
        // 10999.
        Assert.InRange(int.Parse(Press("F6").Split(',')[0][6..]), 9000, 10999);
        Assert.Contains("coins 0,", Press("F5"));
        Assert.Contains("unlocked 38,", Press("F8"));
        // Field 2 of the status is the side mission, which F10 must change.
        Assert.NotEqual(Program.Status().Split(',')[2], Press("F10").Split(',')[2]);
        SteamUserStats.stats["kills"] = 5;
        Press("F9");
        Assert.Empty(SteamUserStats.stats);
    }

    [Fact]
    public void GameKeys()
    {
        // Each assertion in this test builds on the state left by the previous key.
        Type(true, "viltrum");
        Assert.Contains("invulnerable True", Press("F5"));
        Player.player.ReceiveDamage(new DamageData { amount = 1000 });
        Assert.Equal(100, Player.player.health);
        Assert.Contains("invulnerable False", Press("F5"));
        Assert.Contains("level 2,", Press("F6"));
        Assert.Contains("enemies 0,", Press("F7"));
        Assert.Contains("wave 2,", Press("F8"));
        Assert.Contains("pickups 0,", Press("F9"));
        Press("F11");
        // Two presses of F11 leave a scale of 0.1, and a 10 s frame is expected to bring it back
        // to 1.
        Assert.Contains("time scale 0.1,", Press("F11"));
        GameObject.Frame(10);
        Assert.Contains("time scale 1,", Program.Status());
        // Shown names follow scene order, so debugStats comes before text.
        Assert.EndsWith("debugStats, text", Press("F3"));
        Assert.EndsWith(": ", Press("F3"));
    }
}
