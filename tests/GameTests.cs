/*
 * Drives the engine loop through text commands and checks the status line it prints. Run clears
 * the held key, loads a scene, applies each command in turn and returns the status. The theories
 * then check that some text appears in or is missing from that line. The last test reads commands
 * from the console through Engine.Main.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in and the engine keep global state.
public class GameTests
{
    /// <summary>
    /// Input.held is static and Load leaves it alone, so it is cleared here to keep a held key from
    /// leaking into the next test.
    /// </summary>
    static string Run(int scene, params string[] commands)
    {
        Input.held = null;
        Engine.Load(scene);
        Array.ForEach(commands, Engine.Command);
        return Engine.Status();
    }

    // A job a row, read off the status line.
    [Theory]
    [InlineData(0, "Level1 | Level1 |", "click beginGame")]
    [InlineData(0, "ReadThis | Back", "click LoadReadThis")]
    [InlineData(3, "mainMenu | Play", "click LoadMainMenu")]
    [InlineData(1, "| (0.0, 0.0, 20.6) | (0.0, 2.0, 15.6) |", "run 2")]
    [InlineData(1, "| (-0.2, 0.0, 0.5) |", "hold left", "run 0.3")]
    [InlineData(1, "| (0.2, 0.0, 0.5) |", "hold right", "run 0.3")]
    [InlineData(2, "Level2 | Level2 | 1982 | Time Left: 10 Color { r = 1, g = 1, b = 1 } | (0.0, 0.0, 1982.0)", "run 19.88")]
    [InlineData(2, "Time Left: 10 Color { r = 1, g = 0, b = 0 }", "run 20.08")]
    [InlineData(1, "Time Left: 27", "hit Obstacle")]
    [InlineData(1, "LevelCompletePanel", "hit End")]
    [InlineData(1, "Level2 | Level2 |", "hit End", "click loadNextLvl")]
    [InlineData(2, "TimeUpAnim, Timer, Score, LevelName, Main Camera, Ground, Obstacle, End, Quit, DeathParticles(Clone)", "run 30.1")]
    [InlineData(2, "Time Left: 30", "run 30.1", "click timeUp")]
    [InlineData(1, "Time Left: 29", "hold left", "run 4")]
    [InlineData(1, "Time Left: 30", "hit Ground")]
    public void CommandsShow(int scene, string shown, params string[] commands)
    {
        // A substring match, so a row can name any piece of the status line, such as a scene name
        // followed by a level name.
        Assert.Contains(shown, Run(scene, commands));
    }

    // The rules: death at zero or past it; no time-up or death once complete.
    [Theory]
    [InlineData(2, "Player", "run 30.1")]
    [InlineData(1, "Player", "run 27.5", "hit Obstacle", "run 0.02")]
    [InlineData(1, "TimeUpAnim", "hit End", "run 31")]
    [InlineData(1, "Death", "hit End", "run 31")]
    public void CommandsHide(int scene, string hidden, params string[] commands)
    {
        Assert.DoesNotContain(hidden, Run(scene, commands));
    }

    [Fact]
    public void QuitEndsTheCommandLoop()
    {
        // The quit click stops the loop before the second line is read, so the scene stays
        // mainMenu.
        Console.SetIn(new StringReader("click QuitApp\nclick LoadReadThis"));
        Engine.Main();
        // The flag is static, so it is reset to let later Main calls loop again.
        Application.quitting = false;
        Assert.StartsWith("mainMenu", Engine.Status());
    }
}
