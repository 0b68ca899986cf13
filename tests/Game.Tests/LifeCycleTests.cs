/*
 * Checks that a trigger zone tells the player manager when the car enters and leaves it. No stage
 * is loaded: a StageSceneManager and a PlayerManager are made without running constructors or
 * field initializers and put in GameEntryPoint's private eventManager field, which the finally
 * block clears.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

public class LifeCycleTests : GameTest
{
    [Fact]
    public void CarDrivingThroughAWaterZoneGetsTriggerEnterAndExit()
    {
        EventManager stage = (EventManager)RuntimeHelpers.GetUninitializedObject(typeof(StageSceneManager));
        stage.playerManager = (PlayerManager)RuntimeHelpers.GetUninitializedObject(typeof(PlayerManager));
        FieldInfo current = typeof(GameEntryPoint).GetField("eventManager", BindingFlags.NonPublic | BindingFlags.Static);
        current.SetValue(null, stage);
        try
        {
            GameObject water = new GameObject("Water");
            water.AddComponent<BoxCollider>().isTrigger = true;
            water.AddComponent<WaterSplashZone>();

            GameObject car = new GameObject("Car");
            car.layer = 9;
            car.AddComponent<Rigidbody>();
            car.AddComponent<BoxCollider>();
            // Default unit boxes: at z -5 and 5 the car's box is clear of the water's, and at 0
            // they overlap.
            car.transform.position = new Vector3(0f, 0f, -5f);

            EngineHost.RunFrames(3);
            Assert.False(stage.playerManager.isInWater);

            car.transform.position = Vector3.zero;
            EngineHost.RunFrames(3);
            Assert.True(stage.playerManager.isInWater);

            car.transform.position = new Vector3(0f, 0f, 5f);
            EngineHost.RunFrames(3);
            Assert.False(stage.playerManager.isInWater);
        }
        finally
        {
            current.SetValue(null, null);
        }
    }
}
