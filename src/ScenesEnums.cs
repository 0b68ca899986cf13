/// <summary>
/// Build indices of the menu scenes. This build has no tutorial menu scene, so MenuTutorialScene
/// takes the index after the last scene in Scenes and never matches a loaded scene.
/// </summary>
public enum ScenesEnums
{
    MenuScene = Scenes.MAIN_MENU,
    MenuTutorialScene = Scenes.GERMANY6 + 1,
}
