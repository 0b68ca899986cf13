/*
 * Each builder adds the screen component to a MenuScene.Root and assigns its fields before
 * activation. Tests call these builders once the game has moved toward that scene, as the car
 * chooser test does with Loading after the event begins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

// Builds the loading scene (build index 1) and the splash scene (2) as Unity holds them, each
// built inactive and woken once its fields are wired, as after a scene load.
public static class IntroScenes
{
    public static LoadingScreen Loading()
    {
        GameObject root = MenuScene.Root("LoadingScreen");
        LoadingScreen loading = root.AddComponent<LoadingScreen>();
        loading.RallyInfo = MenuScene.Node("RallyInfo", root.transform);
        loading.GameLogo = MenuScene.Node("GameLogo", root.transform);
        loading.DisplayStagesInLoadingScreen = loading.RallyInfo.AddComponent<DisplayStagesInLoadingScreen>();
        Transform stages = MenuScene.Node("Stages", loading.RallyInfo.transform).transform;
        // Ten stage rows, Stage1 to Stage10, each with a CanvasGroup, five text fields and a
        // repairs icon.
        for (int i = 1; i <= 10; i++)
        {
            Transform row = MenuScene.Node("Stage" + i, stages, typeof(CanvasGroup)).transform;
            foreach (string text in new[] { "Name", "Weather", "Surface", "Distance", "Standing" })
            {
                MenuScene.Label(text, row);
            }
            MenuScene.Add<Image>("RepairsIcon", row);
        }
        root.SetActive(true);
        return loading;
    }

    public static SplashScreenScene Splash()
    {
        GameObject root = MenuScene.Root("Splash", typeof(VideoPlayer));
        SplashScreenScene splash = root.AddComponent<SplashScreenScene>();
        // The VideoPlayer is read from the root itself, where Root added it, not from a child.
        splash.videoPlayer = root.GetComponent<VideoPlayer>();
        splash.selronexLogo = MenuScene.Add<CanvasGroup>("SelronexLogo", root.transform);
        splash.WelneTorLogo = MenuScene.Add<CanvasGroup>("WelneTorLogo", root.transform);
        root.SetActive(true);
        return splash;
    }
}
