/*
 * Drives the rally school from start to finish through the scene builder. It marks the
 * introduction as played, saves a lesson number, builds the free-roam scene with the school added
 * and runs the countdown. It then checks the spawn point, the slides, the cone reset and how a car
 * that has strayed is recovered.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Status = EventStatusEnums.EventStatus;

public class RallySchoolTests : GameTest
{
    [Fact]
    public void SchoolSpawnsAtTheSavedLessonCyclesItsSlidesPutsBackAKnockedConeAndShootsTheStrayCarBack()
    {
        MenuScene.NewButton<CustomButtonFreeRoamIntro>("Introduction", null).BeginIntro();
        CarManager.SetChosenCar(0);
        SaveGame.SetInt(SaveConstants.HAS_PLAYED_INTRODUCTION, 1);
        // The saved lesson decides the spawn. AddRallySchool puts each lesson's spawn point at x =
        // 100 × its enum value and z = 50, so the asserted (200, 1, 50) matches lesson value 2.
        SaveGame.SetInt(SaveConstants.TUTORIAL_NUMBER, (int)RallySchoolLesson.LessonType.Braking);
        StageScene.Build(scene => scene.AddRallySchool());
        EventManager school = StageScene.ToUnderway();
        Assert.IsType<RallySchoolSceneManager>(school);
        Assert.Equal(Status.UNDERWAY, school.status);
        Transform car = school.playerManager.PlayerObject.transform;
        Assert.Equal(new Vector3(200f, 1f, 50f), car.position);

        RallySchoolPowerpoint slides = Object.FindObjectOfType<RallySchoolPowerpoint>();
        // Two steps from the first slide show rallyschool2. Three more steps land back on
        // rallyschool1, which the test takes as the slides cycling.
        slides.NextSlide();
        slides.NextSlide();
        Assert.Equal(I2.Loc.ScriptLocalization.rallyschool2, slides.GetComponentInChildren<Text>().text);
        slides.NextSlide();
        slides.NextSlide();
        slides.NextSlide();
        Assert.Equal(I2.Loc.ScriptLocalization.rallyschool1, slides.GetComponentInChildren<Text>().text);

        Transform cone = GameObject.Find("RallySchool/Cone").transform;
        // The cone is pushed 3 m along x and 4 m along z away from the spot AddRallySchool gives
        // it. After 31 frames it must be back at exactly (5, 0, 60).
        cone.position += new Vector3(3f, 0f, 4f);
        EngineHost.RunFrames(31, 1f);
        Assert.Equal(new Vector3(5f, 0f, 60f), cone.position);

        // Moving the car to x = 900, far beyond the lessons' spawn points, must within one frame
        // lift it to y = 40 and give it a negative x velocity.
        car.position = new Vector3(900f, 0f, 0f);
        EngineHost.RunFrames(1);
        Assert.Equal(40f, car.position.y);
        Assert.True(school.playerManager.playerRigidBody.velocity.x < 0f);
    }
}
