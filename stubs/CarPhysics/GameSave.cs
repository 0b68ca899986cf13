// Stand-in for the car physics package: how the game's additions to it read saved settings (the game's SaveGame.GetInt, found by name).
using System;
using System.Reflection;

internal static class GameSave
{
    public static int GetInt(string key, int defaultValue)
    {
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type saveGame = assembly.GetType("SaveGame");
            MethodInfo getInt = saveGame?.GetMethod("GetInt", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string), typeof(int) }, null);
            if (getInt != null)
            {
                try
                {
                    return (int)getInt.Invoke(null, new object[] { key, defaultValue });
                }
                catch (TargetInvocationException)
                {
                    return defaultValue;
                }
            }
        }
        return defaultValue;
    }
}
