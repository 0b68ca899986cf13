using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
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

    // The game's own statics that tests set, put back to their first values (paths follow the fresh persistentDataPath).
    protected static void ResetGameStatics()
    {
        foreach (Type type in new[] { typeof(GameModeManager), typeof(CarManager), typeof(GameEntryPoint), typeof(SaveManager), typeof(AreaManager),
            typeof(LeaderboardTypes), typeof(LeaderboardScreenUpdater) })
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (!field.IsInitOnly && !field.IsLiteral)
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            if (type.TypeInitializer != null)
            {
                // Reflection no longer reruns a type initializer; a call emitted to it does.
                DynamicMethod rerun = new DynamicMethod("rerun", null, null, type, true);
                rerun.GetILGenerator().Emit(OpCodes.Call, type.TypeInitializer);
                rerun.GetILGenerator().Emit(OpCodes.Ret);
                rerun.Invoke(null, null);
            }
        }
        // The mixer that the last scene's audio controller was found with.
        SettingsManager.MasterMixer = null;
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
