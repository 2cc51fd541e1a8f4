using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does, with a save file of its own, and plays typed
// commands. What the game prints is kept; an exception in it fails the test.
public abstract class GameTest : IDisposable
{
    readonly string saveFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(log);
        Program.Start(saveFile);
    }

    protected void Restart() => Program.Start(saveFile);

    // The logo, the Start scene, then the shop.
    protected void ToShop() => Play("wait 4.2");

    protected void Play(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    protected static GameObject Find(string name) => Commands.Find(name);
    protected static string Text(string name) => Find(name).GetComponent<Text>().text;
    protected static bool Active(string name) => Find(name).activeInHierarchy;
    protected static AudioSource Audio(string name) => Find(name).GetComponent<AudioSource>();

    public void Dispose()
    {
        File.Delete(saveFile);
        Assert.DoesNotContain("Exception", log.ToString());
    }
}
