using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Every test runs the game's scripts on the engine stand-in, whose state is static: one at a time.
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }

[Collection("engine")]
public abstract class EngineTest : IDisposable
{
    protected EngineTest()
    {
        Host.Reset();
        Host.Quiet = true;
        ResetGameStatics();
        Host.SetScreen(1136, 640);
        Host.SetGeneration(iPhoneGeneration.iPhone5);
    }

    public void Dispose() { Host.Reset(); }

    // The game's static fields with the values their initializers give, read once before any test runs the game
    // (invoking a type initializer again does not run it on .NET).
    static System.Collections.Generic.Dictionary<FieldInfo, object> firstValues;

    /// <summary>Each test starts as a fresh run of the game: its static fields take their first values again.</summary>
    static void ResetGameStatics()
    {
        firstValues ??= typeof(helicopter_script).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
        foreach (var kv in firstValues) kv.Key.SetValue(null, kv.Value);
    }

    /// <summary>An object with the given components, created as a scene creates it (Awake after all exist).</summary>
    protected static GameObject Make(string name, params Type[] components)
    {
        GameObject go = null;
        Host.Build(() => { go = new GameObject(name, components); });
        return go;
    }

    protected static Texture2D Tex(string name) { return new Texture2D(4, 4) { name = name }; }

    protected static void AssertNoErrors()
    {
        Assert.DoesNotContain(Host.Log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
    }

    protected static ScreenItem Shown(string textOrTexture)
    {
        return Host.Screen.FirstOrDefault(i => i.text == textOrTexture || i.texture == textOrTexture);
    }
}
