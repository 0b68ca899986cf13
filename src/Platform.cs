/// <summary>
/// Holds a single platform instance shared by the whole program: Get and Initialized create it on
/// first use, and repeated Create calls return the existing instance with a warning.
/// </summary>
public class Platform
{
    private static IPlatform thePlatform;

    public static IPlatform Get()
    {
        if (thePlatform == null)
        {
            Create();
        }

        return thePlatform;
    }

    public static IPlatform Create()
    {
        UnityEngine.Debug.Log("Creating platform...");

        if (thePlatform != null) {
            UnityEngine.Debug.LogWarning("Platform already created!");
            return thePlatform;
        }

        // already created.
        if (thePlatform != null) {
            return thePlatform;
        }

        var pltPersist = new UnityEngine.GameObject("Platform");
        // Keeps the host object across scene loads, so the static reference is not left pointing
        // at a destroyed component.
        UnityEngine.Object.DontDestroyOnLoad(pltPersist);
        thePlatform = pltPersist.AddComponent<PlatformNone>();

        if (thePlatform != null) {
            // Forwards platform messages to GameMessageDisplay.
            thePlatform.Initialize(y => GameMessageDisplay.AddMessage(y));
            UnityEngine.Debug.Log("Platform initialized: " + thePlatform.GetType());
        }

        return thePlatform;
    }

    public static bool Initialized()
    {
        if (thePlatform == null)
        {
            Create();
        }

        return (thePlatform != null);
    }
}
