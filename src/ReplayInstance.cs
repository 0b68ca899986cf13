using UnityEngine;
using AwesomeTechnologies.VegetationSystem;

public class ReplayInstance //Instance of a replay so you can tell which replays are playing and which hud object belongs to that instance.

{
    public AxisCarController car;
    public Drivetrain drivetrain;
    public Rigidbody carRB;

    public int currentFrame;
    public float currentTime;
    public float timeIntoKeyframe;
    public float timeSinceKeyframe;
    public int framesIntoKeyframe;
    public ReplayData data;

    /// <summary>
    /// Rewinds only the playback counters. The data and car references are kept.
    /// </summary>
    public void ResetToBeginningOfReplay()
    {
        currentTime = timeIntoKeyframe = timeSinceKeyframe = 0f;
        currentFrame = framesIntoKeyframe = 0;
    }
}
