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
        Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH", null);
        if (Directory.Exists(dataPath))
        {
            Directory.Delete(dataPath, true);
        }
    }
}
