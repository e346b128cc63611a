using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, each through the example's scenes and the player's commands.
/// </summary>
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        Scenes.Register();
        (Speed.nspeed, Theme.ntheme, AudioListener.volume) = (0, 0, 1);
        Engine.quitting = false;
        Console.SetOut(output);
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands) Program.Command(command);
    }

    static void Desktop(int theme, int speed)
    {
        (Theme.ntheme, Speed.nspeed) = (theme, speed);
        Engine.Load("Desktop");
    }

    int Printed(string line) => output.ToString().Split('\n').Count(l => l == line);

    static int Copies(string name, string parent) =>
        Engine.objects.Count(o => o.name == name + "(Clone)" && o.transform.parent?.gameObject.name == parent);

    [Fact]
    public void ErrorStormCopiesTheThemesWindowEverySpeedSeconds()
    {
        Desktop(theme: 2, speed: 1);
        Play("wait 3.5");
        Assert.Equal(3, Copies("ErrorRAM", "windows"));
        Assert.Equal(3, Printed("sound: RAM"));
    }
}
