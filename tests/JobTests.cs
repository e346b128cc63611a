using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    [Fact]
    public void ErrorStormCopiesTheThemesWindowEverySpeedSeconds()
    {
        Engine.scenes["Storm"] = () =>
        {
            var windows = new GameObject("windows");
            var ram = new GameObject("ErrorRAM");
            ram.transform.parent = windows.transform;
            var spawner = new GameObject("errorSpawner").AddComponent<errorSpawner>();
            spawner.errorAudio = spawner.gameObject.AddComponent<AudioSource>();
            spawner.audioRAM = new AudioClip { name = "RAM" };
            spawner.canvasMain = windows;
            spawner.errorWindowRAM = ram;
        };
        Theme.ntheme = 2;
        Speed.nspeed = 1;
        AudioListener.volume = 1;
        var output = new StringWriter();
        Console.SetOut(output);
        Engine.Load("Storm");
        Engine.Run(3.5f);
        var windowsObject = GameObject.Find("windows");
        Assert.Equal(3, Engine.objects.Count(o => o.name == "ErrorRAM(Clone)" && o.transform.parent == windowsObject.transform));
        Assert.Equal(3, output.ToString().Split('\n').Count(l => l == "sound: RAM"));
    }
}
