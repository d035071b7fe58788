/*
 * Each case turns commas into newlines, so every segment is one frame and an empty segment is a
 * frame with no keys. The case feeds that text to Host.Main as standard input and checks the end
 * of what it printed.
 */
using System;
using System.IO;
using Xunit;

public class Tests
{
    /// <summary>
    /// Empty frames between the S presses release the key, because Input.down only holds keys that
    /// were not held on the frame before.
    /// </summary>
    const string Invaders = "S,,S,,S,Return,";

    [Theory]
    [InlineData("S,,S,,S,,S,,S,Return,W", "MainMenu selector (0, -3.5)")]
    [InlineData("W", "MainMenu selector (0, 0)")]
    [InlineData("S,,S,,S,,S,,S,,S", "MainMenu selector (0, -3.5)")]
    [InlineData("Return,Escape", "MainMenu selector (0, 0)")]
    [InlineData("Return,RightArrow", "Arkanoid player (1, 0) manager (0, 0)")]
    [InlineData("S,Return,UpArrow", "Pong player (0, 3) manager (0, 0)")]
    [InlineData("S,,S,Return,DownArrow,,,", "Snake player (0, -1) manager (0, 0)")]
    [InlineData(Invaders + "Space,Space,Space,Space", "manager (0, 0) bullet (0, 3) bullet (0, 0)")]
    [InlineData(Invaders + "Space,,,,", "SpaceInvaders player (0, 0) base (3, 4) manager (0, 0)")]
    [InlineData(Invaders + "RightArrow,RightArrow,RightArrow,Space,,,,", "enemy (0, 4) base (3, 4) manager (0, 0)")]
    [InlineData(Invaders + "LeftArrow,Space,,,,,", "enemy (0, 4) base (3, 4) manager (0, 0)")]
    [InlineData("S,,S,,S,,S,Return,Mouse0", "https://example.com\nCredits player (0, 0) manager (0, 0)")]
    public void Plays(string frames, string end)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(frames.Replace(',', '\n') + "\n"));
        Console.SetOut(output);
        Host.Main();
        // EndsWith compares only the tail, so a URL printed on the line before the last can still
        // be matched.
        Assert.EndsWith(end, output.ToString().TrimEnd());
    }
}
