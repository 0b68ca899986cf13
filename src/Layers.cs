/// <summary>
/// Layer names and their indices, which must agree with the project's layer settings. Indices 0, 1,
/// 2, 4 and 5 are Unity's built-in layers. A layer mask needs 1 &lt;&lt; index, so CAR_INT 9 gives
/// mask 512.
/// </summary>
public class Layers
{
    public const string DEFAULT = "Default";

    public const string TRANSPARENT_FX = "TransparentFX";

    public const string IGNORE_RAYCAST = "Ignore Raycast";

    public const string WATER = "Water";

    public const string UI = "UI";

    public const string TERRAIN = "Terrain";

    public const string CAR = "Car";

    public const string POWERLINE_POLE = "PowerlinePole";

    public const string CAMERA_VOLUMES = "CameraVolumes";

    public const string TIRE_ROOST = "TireRoost";

    public const string TOUCH_REACT = "TouchReact";

    public const int DEFAULT_INT = 0;

    public const int TRANSPARENT_FX_INT = 1;

    public const int IGNORE_RAYCAST_INT = 2;

    public const int WATER_INT = 4;

    public const int UI_INT = 5;

    public const int TERRAIN_INT = 8;

    public const int CAR_INT = 9;

    public const int POWERLINE_POLE_INT = 10;

    public const int CAMERA_VOLUMES_INT = 12;

    public const int TIRE_ROOST_INT = 13;

    public const int TOUCH_REACT_INT = 29;
}
