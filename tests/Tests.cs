/*
 * xUnit tests that drive the game through Program.Play from a freshly loaded scene 1. Each test
 * matches a regular expression against the status line of a chosen frame. Some first place a copy
 * of the enemy or coin half a unit from the player's starting point.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    public Tests() => Engine.Load(1);

    static void Shows(string expected, int frames = 1, string line = "", GameObject shot = null, float x = 4.5f)
    {
        if (shot != null)
            Component.Instantiate(shot, new(x, 0.5f, 0), default);
        // Plays frames minus one frames before the checked one. So frames 49 checks the 49th
        // frame, and the default of 1 checks only the next frame.
        while (--frames > 0)
            Program.Play(line);
        Assert.Matches(expected, Program.Play(line));
    }

    [Fact]
    public void Menu()
    {
        Engine.Load(0);
        Shows("scene 1 .* player", line: "PlayGame QuitGame");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void Spawning()
    {
        // The 49th frame must still hold only Build's six objects, and the 50th must hold eight.
        Shows("objects 6 ", 49);
        Shows("objects 8 ");
    }

    [Fact]
    public void Flight()
    {
        Engine.objects[0].transform.position = new(20, 0.5f, 0);
        var shot = Component.Instantiate(Program.enemy, new(-5, 0.5f, 0), default).transform;
        Shows("", 250);
        Assert.InRange(shot.position.x, 15, 15.11);
    }

    [Fact]
    public void Movement()
    {
        Program.Play("W");
        Shows("player 0.70 ");
        Shows("player 0.60 ", line: "S");
    }

    [Fact]
    public void Shield()
    {
        Shows("player 0.50 shield", 60, "Space", Program.enemy);
        Program.Play("");
        Shows("shield", 61, "Space");
        Shows("player 0.50( gate)?$", 60);
    }

    [Fact]
    public void Hit() => Shows("scene 0 ", shot: Program.enemy);

    /// <summary>
    /// The expected money is read before Shows runs, so picking up the coin must add exactly one.
    /// </summary>
    [Fact]
    public void Coins() => Shows($"money {Destroyy.money + 1} .* player", shot: Program.coin);

    [Fact]
    public void Gate() => Shows("player 0.50$", 20, shot: Program.enemy, x: 0);

    [Fact]
    public void Buttons()
    {
        Shows("scene 4 .* player", line: "Restart");
        Shows("scene 0 ", line: "MainMenu");
    }
}
