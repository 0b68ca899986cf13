using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test gets a fresh persistentDataPath, a reset engine and the game's platform statics put back.
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath;

    protected GameTest()
    {
        dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", dataPath);
        EngineHost.Reset();
        ResetPlatform();
        ResetGameStatics();
    }

    // The game's own statics that tests set, put back to their first (default) values.
    protected static void ResetGameStatics()
    {
        foreach (Type type in new[] { typeof(GameModeManager), typeof(CarManager), typeof(GameEntryPoint) })
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (!field.IsInitOnly && !field.IsLiteral)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
        }
    }

    protected static void ResetPlatform()
    {
        typeof(Platform).GetField("thePlatform", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(PlatformNone).GetField("cloudSaveKeys", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, new System.Collections.Generic.Dictionary<string, int>());
    }

    public void Dispose()
    {
        EngineHost.Reset();
        ResetPlatform();
        ResetGameStatics();
        Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", null);
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
    }
}
