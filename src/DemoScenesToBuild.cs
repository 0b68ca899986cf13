using UnityEngine;

public class DemoScenesToBuild
{
	//This file doesn't actually get called during the game, it's purely a list of the scenes we need to include inside our build. During runtime, scenes are still manually loaded in.
    public const int NUM_SCENES = 5;
    public const int ENTRY_POINT = 0;
    public const int LOADING = 1;
    public const int SPLASH_SCREEN = 2;
    public const int MAIN_MENU = 3;
    public const int FINLAND6 = 4;
}
