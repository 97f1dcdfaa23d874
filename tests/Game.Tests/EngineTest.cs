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

    /// <summary>Each test starts as a fresh run of the game: its static fields take their first values again.</summary>
    static void ResetGameStatics()
    {
        foreach (Type t in typeof(helicopter_script).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            t.TypeInitializer?.Invoke(null, null);
        }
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
