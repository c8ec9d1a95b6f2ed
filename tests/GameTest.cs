using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with the test's own prefs file, and catches what the
/// game and its stand-ins print.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected StringWriter Log = new StringWriter();
    string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(Log);
    }

    // Every static field as it was before the game first ran.
    static Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object>();

    static GameTest()
    {
        foreach (Type type in typeof(GameManager).Assembly.GetTypes().Concat(typeof(Host).Assembly.GetTypes()))
        {
            if (type.Name.Contains("<") || type.ContainsGenericParameters)
                continue;
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!field.IsLiteral && !field.IsInitOnly)
                    firstValues[field] = field.GetValue(null);
        }
    }

    // A launch of the program: the static fields begin anew, and the prefs file stays.
    protected void Launch(int scene, bool splash = false)
    {
        foreach (KeyValuePair<FieldInfo, object> first in firstValues)
            first.Key.SetValue(null, first.Value);
        Scenes.Splash = splash;
        Host.Start(prefs, scene);
    }

    // The stage scene, reached from the menu with that world and bike chosen.
    protected void Stage(int stage, int world = 1, int bike = 1)
    {
        Launch(1);
        MenuManager.CheckWold = world;
        MenuManager.CheckBike = bike;
        Find<MenuManager>().SelectStage(stage);
        Wait(0.1f);
        Assert.Equal(2, Application.loadedLevel);
    }

    protected static T Find<T>() where T : Component
    {
        return Host.Find<T>();
    }

    protected static GameObject Object(string name)
    {
        return GameObject.Find(name);
    }

    protected static bool Active(string name)
    {
        return GameObject.Find(name).activeSelf;
    }

    protected static void Wait(float seconds)
    {
        Host.Wait(seconds);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
        // A script's exception is only logged, as in Unity; here it fails the test.
        Assert.DoesNotContain("Exception", Log.ToString());
    }
}
