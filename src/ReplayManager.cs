/*
 * Records the player's car as a list of keyframes during an underway event, and plays such a list
 * back by moving the car's rigidbody kinematically between keyframes, either as a ghost or as a
 * viewed replay. FixedUpdate drives both jobs: it starts a fresh recording whenever the event is
 * underway and nothing is being played, starts a pending ghost at most once, and advances playback
 * through UpdatePlayback. UpdatePlayerInputs feeds the recording, while Update turns player input
 * into a playback speed, pause, camera and photo mode choices, and writes the speed into
 * Time.timeScale. When playback reaches its last keyframe, RestartPlayback fades out, resets the
 * scene and starts again from the beginning.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Rewired;
using UnityEngine;
using UnityEngine.UI;

//Main class to handle recording, playing, and disposing replays
public class ReplayManager : MonoBehaviour
{
    /// <summary>
    /// Shared by recording and playback: recording keeps one keyframe every 5 input updates, and
    /// playback steps one key every 5 fixed steps, so both sides must use the same value.
    /// SecondPerKeyframe turns it into 5/60 ≈ 0.083 s of interpolation per key.
    /// </summary>
    private static int FRAMES_PER_KEYFRAME = 5;
    /// <summary>
    /// Written into the replayVersion of every recording that StartRecord creates.
    /// </summary>
    public static byte REPLAY_VERSION_CURRENT = 1;

    public static int REPLAY_FRAMERATE = 10;

    /// <summary>
    /// Upper bound of the analog speed-up curve. The keyboard uses a fixed MAX_TIME_SCALE / 1.5 =
    /// 6.
    /// </summary>
    private float MAX_TIME_SCALE = 9f;
    /// <summary>
    /// Signed playback speed, copied from playbackSpeedThisFrame at the end of Update. A negative
    /// value makes UpdatePlayback step backwards, while Time.timeScale only gets its absolute
    /// value.
    /// </summary>
    float playbackSpeed = 1f;
    [HideInInspector]
    public bool isRestartingReplay = false;
    [HideInInspector]
    public bool isInPhotoMode = false;

    /// <summary>
    /// PlaybackFinishedAnimation covers the gap between reaching the last key and RestartPlayback
    /// setting Playback again. It keeps UpdatePlayback from starting the restart coroutine a second
    /// time.
    /// </summary>
    public enum ReplayState
    {
        Idle,
        Recording,
        Playback,
        PlaybackFinishedAnimation,
    }

    private static ReplayManager _instance;

    /// <summary>
    /// Creates the manager on first use in any scene except the two menu scenes, and sets up the
    /// camera switcher at the same moment. In the menu scenes it returns whatever is already
    /// stored, which is null until an instance has been created elsewhere.
    /// </summary>
    public static ReplayManager Instance()
    {
        if (_instance == null)
        {
            //We no longer want this to be a singleton for the main menu because it has to play a replay while on the main menu
            switch (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex)
            {
                case (int)ScenesEnums.MenuScene:
                    break;
                case (int)ScenesEnums.MenuTutorialScene:
                    break;
                default:
                    _instance = new GameObject("ReplayManager").AddComponent<ReplayManager>();
                    InitReplayCameraSwitcher();
                    break;
            }
        }

        return _instance;
    }

    private float playbackStartTime;

    //Are we recording or playing back a replay right now? etc.
    public ReplayState CurrentState { get; private set; }

    //Where we store recording/playback data
    private ReplayInstance currentReplay;
    /// <summary>
    /// Kept separate from currentReplay so the finished recording survives after its event ends.
    /// StartReplay then feeds it back in as playback data.
    /// </summary>
    private ReplayInstance currentRecording;

    //If we have a ghost waiting to play on QbK
    private ReplayData pendingGhostReplayData;

    //Which leaderboard the ghost is for
    private string pendingGhostLeaderboard;

    //Which filter was used to get the ghost being played back
    private LeaderboardTypes.GhostCarFilterType pendingGhostFilterType;

    //Whether we've started a ghost, needed so we don't spam multiple ghosts
    private bool startedGhost;

    /// <summary>
    /// Returns 0 when nothing is being played back. Otherwise it returns the car index stored in
    /// the replay data.
    /// </summary>
    public int CurrentReplayCarIndex()
    {
        if (currentReplay == null)
        {
            return 0;
        }
        else
        {
            return currentReplay.data.carIndex;
        }
    }

    //Get the data of the active playback
    public ReplayData CurrentReplayData()
    {
        if (currentReplay == null)
        {
            return null;
        }
        else
        {
            return currentReplay.data;
        }
    }

    //If we need to get the data that was recorded rather than what we're already playing back
    //this can be used for good
    public ReplayData CurrentReplayDataRecording()
    {
        if (currentRecording == null)
        {
            return null;
        }
        else
        {
            return currentRecording.data;
        }
    }

    //0 - 1: how far through the playback are we?
    public float CurrentReplayProgressPCT()
    {
        if (currentReplay == null)
        {
            // we've done 100% of not watching the replay.
            return 1f;
        }
        else
        {
            // Fraction of keys already passed. For example, frame 50 of 200 keys gives 0.25.
            return currentReplay.currentFrame / ((float)currentReplay.data.keys.Count);

        }
    }

    //Needs to grab a bunch of references from the scene, so we do it late
    public static ReplayCameraSwitcher replayCameraSwitcher;
    /// <summary>
    /// Only called from Instance() when it creates a new manager, so the switcher is built once per
    /// created manager.
    /// </summary>
    static void InitReplayCameraSwitcher()
    {
        replayCameraSwitcher = new ReplayCameraSwitcher();

    }

    //Kick off a fresh recording
    void StartRecord(AxisCarController c)
    {
        // Starts from an empty key list and frame 0. The car and its rigidbody are captured so
        // that UpdatePlayerInputs only records this car.
        currentRecording = new ReplayInstance();
        currentRecording.currentFrame = 0;
        currentRecording.car = c;
        currentRecording.carRB = c.gameObject.GetComponent<Rigidbody>();
        currentRecording.data = new ReplayData();

        playbackStartTime = Time.time;

        //Make sure that the data has the right values
        currentRecording.data.carIndex = (int)CarIDsEnum.NotYetAssigned;
        currentRecording.data.carLivery = (int)CarIDsEnum.NotYetAssigned;

        //Mark our version for future changes
        currentRecording.data.replayVersion = REPLAY_VERSION_CURRENT;

        //allocate max size
        currentRecording.data.keys = new List<ReplayKey_Car>(18000);
        // The List can grow past its 18000 capacity if needed. At 5/60 s per key, 18000 keys cover
        // 1500 s of driving.
        CurrentState = ReplayManager.ReplayState.Recording;
    }

    /// <summary>
    /// Stops a running recording and keeps it unless storeRecording is false. In every case it
    /// drops the playback instance, but the state is only changed when it was Recording.
    /// </summary>
    public void NotifyEventEnded(bool storeRecording = true)
    {
        if (CurrentState == ReplayState.Recording)
        {
            CurrentState = ReplayState.Idle;
            if (!storeRecording)
            {
                currentRecording = null;
            }


            //We no longer need to throw out results from events that were too short, because there are minimum time
            //limits now
            if (UnityEngine.Application.isEditor)
            {
                if (currentRecording != null)
                {
                    Debug.Log(string.Format("Recorded {0} frames of replay data.", currentRecording.data.keys.Count));
                }
            }
        }
        currentReplay = null;
    }

    //Start a playback of a ghost replay
    public void StartGhostPlayback(ReplayData ghostData)
    {
        // Playback always starts at normal speed, with all rigidbodies reset to their start state.
        playbackSpeed = 1.0f;
        Time.timeScale = this.playbackSpeed;

        GameEntryPoint.EventManager.rigidybodyResetManager.ResetAllBodies();

        CurrentState = ReplayState.Playback;

        // Stops FixedUpdate from starting the pending ghost again later in this manager's life.
        startedGhost = true;

        GameObject playerGameobject = GetPlayerManager().PlayerObject;

        if (playerGameobject)
        {
            AxisCarController axisCarController = playerGameobject.GetComponent<AxisCarController>();
            Drivetrain drivetrain = playerGameobject.GetComponent<Drivetrain>();
            // Setup and Arcader are switched off and stalling is disabled, so the car's own
            // systems do not fight the replayed inputs and positions.
            playerGameobject.GetComponent<Setup>().enabled = false;
            playerGameobject.GetComponent<Arcader>().enabled = false;
            playerGameobject.GetComponent<Drivetrain>().canStall = false;

            GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();
            GameEntryPoint.EventManager.playerManager.dirtynessManager.RevertCarDirtynessToStartOfStage();

            foreach (Wheel w in GameEntryPoint.EventManager.playerManager.axles.allWheels)
            {
                // Wheel skid history is cleared, together with skidmarks and dirt, so marks from
                // the live drive do not join onto the replayed ones.
                w.lastSkid = -1;
            }
            // The new playback instance needs the car, drivetrain and rigidbody, because
            // UpdatePlayback writes inputs and gear into them and moves the rigidbody.
            currentReplay = GetNewReplayInstance(ghostData);
            currentReplay.car = axisCarController;
            currentReplay.drivetrain = drivetrain;
            currentReplay.carRB = axisCarController.gameObject.GetComponent<Rigidbody>();
        }
        else
        {
            Debug.LogError("Couldn't spawn a ghost car for replay!");
        }
    }

    //Stop the replay if we're playing back
    public void StopPlayback()
    {
        // Playback stops and time returns to normal speed. The recording is left untouched.
        CurrentState = ReplayState.Idle;
        Time.timeScale = 1.0f;
        currentReplay = null;
    }

    void DebugDrawReplayPath(ReplayData data)
    {
    }

    //Get a fresh replay instance based on the indicated data for playback
    static ReplayInstance GetNewReplayInstance(ReplayData data)
    {
        // Starts at frame 0. The caller must set the car, drivetrain and rigidbody before
        // UpdatePlayback can move anything.
        return new ReplayInstance { currentFrame = 0, data = data };
    }

    //Do we have a currentReplay that's playable?
    public bool HasRecordingOrReplay()
    {
        // Checks the recording first and falls back to the playback only when there is no
        // recording.
        ReplayInstance inst = currentRecording != null ? currentRecording : currentReplay;
        return ((inst != null) && (inst.data != null) && (inst.data.keys != null));
    }

    //Needs to be called each frame to update the recording of input data
    public void UpdatePlayerInputs(CarController car, float throttle, float steering, float brake, float handbrake, int gear)
    {
        // A key is only taken for the car being recorded, while in the Recording state, and while
        // the event is underway. Calls for other cars or at other times are ignored.
        if (currentRecording != null && CurrentState == ReplayState.Recording && (currentRecording.car == car) && GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            currentRecording.framesIntoKeyframe += 1;
            // The very first call stores a key at once, so that playback has a starting pose.
            // After that, a key is stored every FRAMES_PER_KEYFRAME calls.
            bool saveFirstFrame = (currentRecording.data.keys.Count == 0);
            if (currentRecording.framesIntoKeyframe >= FRAMES_PER_KEYFRAME | saveFirstFrame)
            {
                Rigidbody carRb = car.gameObject.GetComponent<Rigidbody>();
                RecordKeyframe(car, carRb, throttle, steering, brake, handbrake, gear);
                currentRecording.framesIntoKeyframe = 0;
            }
        }
    }

    //Kick off a replay recording
    public void ResetReplay()
    {
        // If there is no player car yet, nothing is started and the state stays as it was. The
        // next underway fixed step then calls this again.
        AxisCarController car = GetCar();
        if (car)
        {
            StartRecord(car);
            currentReplay = null;
        }

        // The speed is reset to 1 and the pause is cleared, so a new recording never starts with
        // the replay paused.
        this.playbackSpeedThisFrame = 1.0f;
        this.isGhostReplayPaused = false;
    }

    //Playback the car position if the user is watching a ghost
    void FixedUpdate()
    {
        // Replays shown on the menu scenes are not driven here, so FixedUpdate does nothing in
        // those scenes.
        switch( UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex) { 
            case (int)ScenesEnums.MenuScene: return;
            case (int)ScenesEnums.MenuTutorialScene: return;
        }

        if(GameEntryPoint.EventManager == null)
        {
            return;
        }

        // Any underway step that isn't recording or playing back a set replay starts a new recording. A pending ghost starts
        // only once per manager, guarded by startedGhost, and only if no playback is set.
        if(GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY && CurrentState != ReplayState.Recording && !(CurrentState == ReplayState.Playback && currentReplay != null))
        {
            Debug.Log("Starting recording.");
            // This clears currentReplay, so the ghost check below only sees a playback that was
            // started after this point.
            ResetReplay();
            // play ghost car racing against the player if there's any to play ( and if there isn't a replay playing already ( because of playing a replay through the menu)
            if(pendingGhostReplayData != null && currentReplay == null && !startedGhost)
            {
                Debug.Log("Starting ghost playback!");
                StartGhostPlayback(pendingGhostReplayData);
            }
            else
            {
                bool hasPendingGhost = (pendingGhostReplayData != null);
                bool hasCurrentReplay = (currentReplay != null);
                Debug.Log($"Not playing ghost. pendingGhostReplayData:{hasPendingGhost}. currentReplay != null: {hasCurrentReplay}. startedGhost: {startedGhost} ");
            }
        }

        // Playback advances once per fixed step. Speeding up therefore works through
        // Time.timeScale running more fixed steps per second.
        if (currentReplay != null && currentReplay.data != null)
        {
            UpdatePlayback();
        }
    }
    [HideInInspector]
    public float playbackSpeedThisFrame;
    private bool isGhostReplayPaused = false;
    [HideInInspector]
    public bool muteSFXThisFrame = false;
    /// <summary>
    /// While true, UpdatePlayback skips camera updates. EnableReplayCameraAfterOneFrame holds it
    /// for one frame.
    /// </summary>
    private bool waitOneFrame = false;
    private void Update()
    {
        var player = ReInput.players.GetPlayer(0);
        if (player == null)
            return;

        if(CurrentState == ReplayState.Recording)
        {
            if(currentRecording != null)
            {
                currentRecording.timeSinceKeyframe += Time.deltaTime;
            }
            else
            {
                Debug.LogError("CurrentState == recording but there's no recording!");
            }
        }

        if(CurrentState == ReplayState.Playback && currentReplay != null && currentReplay.car)
        {
            // The speed starts each frame at 0 and is rebuilt from input. If no speed input is
            // given, the pause block below turns the 0 into either 0 (paused) or 1 (playing).
            playbackSpeedThisFrame = 0f;
            float timeScaleLerpSpeed = 5f;


            //Keyboard controls
            muteSFXThisFrame = false;
            if (!isRestartingReplay)
            {

                float rewindTimescaleChange = player.GetAxis(25);
                float speedUpTimescaleChange = player.GetAxis(24);

                // For the keyboard, only whether a key is held matters: rewind is forced to -1 and
                // speed-up jumps straight to 6, with no curve.
                if (player.controllers.GetLastActiveController() == player.controllers.Keyboard)
                {
                    if (rewindTimescaleChange > 0)
                    {
                        rewindTimescaleChange = -1;
                    }
                    if (speedUpTimescaleChange > 0)
                    {
                        speedUpTimescaleChange = (MAX_TIME_SCALE / 1.5f);
                    }
                }

                // Speed-up wins over rewind when both are held. Either one mutes car sounds for
                // the frame.
                if (speedUpTimescaleChange != 0)
                {
                    float targetTimeScale = 1;
                    if (isGhostReplayPaused == true)
                    {
                        if (player.controllers.GetLastActiveController() != player.controllers.Keyboard)
                        {
                            GetSpeedFromCurve(speedUpTimescaleChange, timeScaleLerpSpeed, out targetTimeScale, 0, MAX_TIME_SCALE);
                            // Moves smoothly toward the curve target, since Time.timeScale is set
                            // from this value each frame. For example, from 1 toward 9 with 0.02 s
                            // unscaled delta: t = 0.1, which gives 1.8.
                            playbackSpeedThisFrame += Mathf.Lerp(Time.timeScale, targetTimeScale, Time.unscaledDeltaTime * timeScaleLerpSpeed);
                        }
                        else
                        {
                            playbackSpeedThisFrame = speedUpTimescaleChange;
                        }
                    }
                    else
                    {
                        if (player.controllers.GetLastActiveController() != player.controllers.Keyboard)
                        {
                            GetSpeedFromCurve(speedUpTimescaleChange, timeScaleLerpSpeed, out targetTimeScale, 0, MAX_TIME_SCALE);
                            playbackSpeedThisFrame += Mathf.Lerp(Time.timeScale, targetTimeScale, Time.unscaledDeltaTime * timeScaleLerpSpeed);
                        }
                        else
                        {
                            playbackSpeedThisFrame = speedUpTimescaleChange;
                        }
                    }
                    muteSFXThisFrame = true;
                    // A negative result is clamped to 0. The pause block below then replaces that
                    // 0 with 1 unless the replay is paused.
                    if (playbackSpeedThisFrame < 0)
                    {
                        playbackSpeedThisFrame = 0f;
                    }
                }
                else if (rewindTimescaleChange != 0)
                {
                    // Rewind always runs at speed -1. Time.timeScale gets 1, and UpdatePlayback
                    // reads the sign and steps backwards.
                    playbackSpeedThisFrame = -1;
                    muteSFXThisFrame = true;
                }

                if (player.GetButtonDown(47))
                {

                    print("---------------TOGGLING PAUSE REPLAY----------------");
                    isGhostReplayPaused = !isGhostReplayPaused;
                }
            
                // Reached when no speed input was given, or when speed-up ended at 0. A paused
                // replay also pauses vibration and stays muted; otherwise playback resumes at
                // speed 1.
                if(playbackSpeedThisFrame == 0)
                {
                    if (isGhostReplayPaused)
                    {
                        this.playbackSpeedThisFrame = 0f;
                        VibrationSingleton.instance.Pause();
                        muteSFXThisFrame = true;
                    }

                    else
                    {
                        this.playbackSpeedThisFrame = 1f;
                        VibrationSingleton.instance.UnPause();
                        muteSFXThisFrame = false;
                    }
                }
            }

            // Car audio is paused and muted whenever the replay is paused or being scrubbed, and
            // resumed otherwise.
            if(isGhostReplayPaused || muteSFXThisFrame)
            {
                GameEntryPoint.EventManager.playerManager.PauseAllAudioSources();
                SettingsManager.MuteCarVolume(true);
            }
            else
            {
                GameEntryPoint.EventManager.playerManager.ResumeAllAudioSources();
                SettingsManager.MuteCarVolume(false);
            }

            if (player.GetButtonDown(26) && !isInPhotoMode)
            {
                replayCameraSwitcher.NextCameraMode();
            }
           

            if (player.GetButtonDown(27) && !isInPhotoMode)
            {
                GameEntryPoint.EventManager.hudManager.replayControlsOverlay.Toggle();
            }
            
            if(player.GetButtonDown(58) && !isInPhotoMode)
            {
                EnterPhotoMode();
            }

            // In photo mode this button only leaves photo mode. Otherwise it ends the replay and
            // restores game post-processing. The scrub sound is stopped in both cases.
            if (player.GetButtonDown(28))
            {
                if (isInPhotoMode)
                {
                    ExitPhotoMode();
                }
                else
                {
                    EndReplay();
                    GameEntryPoint.EventManager.hudManager.photoModeEffectsManager.RevertToGamePostProcessing();
                }
                AudioController.Stop(AudioItemIDConstants.Replay_Scrub);
            }

            this.playbackSpeed = this.playbackSpeedThisFrame;
            // Time.timeScale never goes negative. A paused replay sets it to 0, which also stops
            // FixedUpdate, so UpdatePlayback does not run.
            Time.timeScale = (Mathf.Abs(playbackSpeed));

            if (!isInPhotoMode)
            {
                GameEntryPoint.EventManager.hudManager.replayControlsOverlay.UpdateOverlay();
            }
        }
    }
    /// <summary>
    /// Pausing first sets the speed to 0 on the following Update. Because of that, the fade
    /// coroutine waits in real time.
    /// </summary>
    private void EnterPhotoMode()
    {
        this.isGhostReplayPaused = true;
        this.isInPhotoMode = true;
        StartCoroutine(FadeOutForEnterPhotoMode());
    }
    System.Collections.IEnumerator FadeOutForEnterPhotoMode()
    {
        GameEntryPoint.EventManager.hudManager.FadeScreenInOutLonger();
        // Realtime wait, because Time.timeScale is 0 while the replay is paused in photo mode.
        yield return new WaitForSecondsRealtime(1f);
        print("---------------TOGGLING PAUSE REPLAY----------------");
        GameEntryPoint.EventManager.pauseScreen.EnterPhotoMode(true);
    }

    /// <summary>
    /// Unlike entering, the exit happens at once after the fade starts, with no wait. The replay
    /// stays paused afterwards.
    /// </summary>
    private void ExitPhotoMode()
    {
        GameEntryPoint.EventManager.hudManager.FadeScreenInOutLonger();
        FadeOutForExitPhotoMode();
    }
    void FadeOutForExitPhotoMode()
    {
        GameEntryPoint.EventManager.pauseScreen.calvoriaPhotoMode.ExitPhotoMode();
        this.isGhostReplayPaused = true;
        this.isInPhotoMode = false;
    }

    /// <summary>
    /// Maps a positive axis value to a time scale through a fourth-power curve. For example, axis
    /// 0.5 gives 0.5⁴ = 0.0625, and Lerp(0, 9, 0.0625) = 0.5625. Zero or negative input gives 1.
    /// </summary>
    void GetSpeedFromCurve(float AxisValue, float speedChangeModifer, out float targetTimeScale, float minTimeScale, float maxTimeScale)
    {
        float deadzone = 0;
        if(AxisValue > deadzone)
        {
            float percentOut = (AxisValue - deadzone) / (1f - deadzone);
            percentOut *= percentOut;
            percentOut *= percentOut;
            targetTimeScale = Mathf.Lerp(minTimeScale, maxTimeScale, percentOut);
        }
        else
        {
            targetTimeScale = 1;
        }
    }

    /// <summary>
    /// Moves the playback one fixed step forward or backward. It then interpolates the rigidbody
    /// between the current key and the next, or starts the restart when no next key exists.
    /// </summary>
    void UpdatePlayback()
    {
        if (currentReplay.car &&
            currentReplay.carRB &&
            !isRestartingReplay)
        {
            int keyCount = currentReplay.data.keys.Count;
            float playbackTimeThisFrame = Time.deltaTime;
            if(playbackSpeed < 0)
            {
                // Going forward uses the plain fixed delta. Going backward uses a negative delta,
                // so timeIntoKeyframe shrinks toward the previous key.
                playbackTimeThisFrame = Time.deltaTime * playbackSpeed;
            }
            bool resetPlayback = false;
            currentReplay.currentTime += playbackTimeThisFrame;
            // Stepping back past time 0 sets resetPlayback, which leaves both frame counters
            // unchanged for this step.
            if(currentReplay.currentTime <= 0 && playbackTimeThisFrame < 0)
            {
                resetPlayback = true;
            }
            currentReplay.currentTime = Mathf.Max(0f, currentReplay.currentTime);

            // Going forward advances one key every FRAMES_PER_KEYFRAME fixed steps and restarts
            // interpolation at 0. The stored inputs are then written into the car, so the car's
            // sound and gear follow the replay.
            if(playbackTimeThisFrame > 0 && !resetPlayback)
            {
                currentReplay.timeIntoKeyframe += playbackTimeThisFrame;
                currentReplay.framesIntoKeyframe += Mathf.FloorToInt(1);
                if(currentReplay.framesIntoKeyframe >= FRAMES_PER_KEYFRAME)
                {
                    currentReplay.framesIntoKeyframe = 0;
                    currentReplay.currentFrame += 1;
                    currentReplay.timeIntoKeyframe = 0f;
                }
                OverrideInputForPlayback(ref currentReplay.car.throttleInput, ref currentReplay.car.brakeInput, ref currentReplay.car.steerInput, ref currentReplay.car.handbrakeInput, ref currentReplay.drivetrain.gear, ref currentReplay.car.startEngineInput);
            }
            else if(!resetPlayback)
            {
                // Going backward steps back one key every FRAMES_PER_KEYFRAME steps.
                // timeIntoKeyframe is set to a full keyframe, so interpolation starts at the end
                // of the earlier key's span and moves backward.
                currentReplay.timeIntoKeyframe += playbackTimeThisFrame;
                currentReplay.framesIntoKeyframe += Mathf.FloorToInt(-1);
                if (currentReplay.framesIntoKeyframe <= 0)
                {
                    currentReplay.framesIntoKeyframe += FRAMES_PER_KEYFRAME;
                    currentReplay.currentFrame -= 1;
                    currentReplay.timeIntoKeyframe = SecondPerKeyframe();
                }
            }
            // Negative frames are shown as frame 0. With fewer than two keys, playback goes
            // straight to the finished branch.
            int currentDisplayFrame = Mathf.Max(0, currentReplay.currentFrame);
                if (currentDisplayFrame < (keyCount - 1))
                {
                    // The fraction of the way from keyStart to keyEnd. For example, 0.05 s into a
                    // 0.0833 s key gives 0.6.
                    float percentThrough = (currentReplay.timeIntoKeyframe /SecondPerKeyframe());
                    ReplayKey_Car keyStart = currentReplay.data.keys[currentDisplayFrame];
                    ReplayKey_Car keyEnd = currentReplay.data.keys[currentDisplayFrame + 1];
                    // The rigidbody is made kinematic, so physics does not push the car away from
                    // the recorded path.
                    currentReplay.carRB.isKinematic = true;

                    int canSnap = 0;
                    // The screen fades just before a key where the car was reset. Particles are
                    // then cleared, and the out-of-bounds reset flag is mirrored for as long as
                    // the start key is a reset key.
                    if(!keyStart.resetCarThisFrame && keyEnd.resetCarThisFrame)
                    {
                        GameEntryPoint.EventManager.hudManager.FadeScreenInOutRealtime();

                    }
                    if (keyStart.resetCarThisFrame)
                    {
                        GameEntryPoint.EventManager.playerManager.particleManager.ClearAllParticles();
                        GameEntryPoint.EventManager.outOfBoundsManager.SetResettingInProgress(true);

                    }
                    else
                    {
                        GameEntryPoint.EventManager.outOfBoundsManager.SetResettingInProgress(false);

                    }

                    currentReplay.carRB.velocity = Vector3.Lerp(keyStart.velocity.V3, keyEnd.velocity.V3, percentThrough);
                    if (canSnap == 1)
                    {                        
                        currentReplay.carRB.position = keyEnd.position.V3;
                    }
                    else
                    {
                        currentReplay.carRB.MovePosition(Vector3.Lerp(keyStart.position.V3, keyEnd.position.V3, percentThrough));
                    }
                    // Position is interpolated linearly and rotation by Slerp between the two
                    // keys' rotations, which are approximate byte rotations.
                    currentReplay.carRB.MoveRotation(Quaternion.Slerp(keyStart.rotation.Q, keyEnd.rotation.Q, percentThrough));
                
                if(!waitOneFrame && !isInPhotoMode)
                    {
                        replayCameraSwitcher.UpdateCameras();
                    }
                }
                else if(CurrentState == ReplayState.Playback)
                {
                print("!!!!!!----------Playback finished---------------!!!!!!!!");
                CurrentState = ReplayState.PlaybackFinishedAnimation;
                StartCoroutine(RestartPlayback());
                }
        }
    }




    /// <summary>
    /// Loops the replay: fades out, waits 1 s of scaled time, resets the car, bodies and dirt, then
    /// starts playback from the beginning.
    /// </summary>
    System.Collections.IEnumerator RestartPlayback()
    {
        GameEntryPoint.EventManager.hudManager.FadeScreenInOutForEndReplay();
        yield return new WaitForSeconds(1f);
        GameEntryPoint.EventManager.cameraManager.SetCameraToBeAtCarForReplayStart();
        // Set before the reset, so UpdatePlayback and the input handling leave the car alone while
        // it is moved back.
        this.isRestartingReplay = true;




        GameEntryPoint.EventManager.rigidybodyResetManager.ResetAllBodies();
        GameEntryPoint.EventManager.playerManager.dirtynessManager.RevertCarDirtynessToStartOfStage();


        // The state is set back to Playback before the first yield, so from then on Update holds
        // Time.timeScale at 0 until the flag clears.
        CurrentState = ReplayState.Playback;
        currentReplay.ResetToBeginningOfReplay();
        Time.timeScale = 1f;

        replayCameraSwitcher.OnStartReplay();

        yield return null;

        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();
        // Playback and input resume from here. Particles and skidmarks are cleared once here and
        // again on each of the next five frames.
        this.isRestartingReplay = false;


        yield return null;
        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();

        yield return null;
        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();

        yield return null;
        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();

        yield return null;
        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();

        yield return null;
        GameEntryPoint.EventManager.playerManager.particleManager.ResetParticlesForRestart();
        GameEntryPoint.EventManager.playerManager.skidmarksManager.skidmarks.ClearAllSkidmarks();
    }

    /// <summary>
    /// Switches the event into replay status. On a fresh start, the recording just made becomes the
    /// pending ghost data and playback, and the replay camera starts a frame later. On resume, the
    /// replay HUD is shown and replay controls are enabled.
    /// </summary>
    public void StartReplay(bool isResuming)
    {
        print("Viewing Replay");
        GameEntryPoint.EventManager.status = EventStatusEnums.EventStatus.REPLAY;

        //We re-call this 2x (to re instantiate the previous replay, then again to instantiate the current one)

        if (!isResuming)
        {
            // Marks this as the pending ghost, using a fixed board name and the OnlyMe filter,
            // before playing the recording back.
            Instance().SetPendingGhostData(Instance().CurrentReplayDataRecording(), "x", LeaderboardTypes.GhostCarFilterType.OnlyMe);
            Instance().StartGhostPlayback(Instance().CurrentReplayDataRecording());
            StartCoroutine(EnableReplayCameraAfterOneFrame());

            GameEntryPoint.EventManager.hudManager.HideReplayHud();

            ControlSchemeManager.EnableUIMap(true);
        }
        else
        {
            GameEntryPoint.EventManager.hudManager.ShowReplayHud();

            ControlSchemeManager.EnableReplayMap(true);
        }
    }
    /// <summary>
    /// Holds waitOneFrame for one frame, so UpdatePlayback does not drive the cameras before
    /// OnStartReplay has run.
    /// </summary>
    System.Collections.IEnumerator EnableReplayCameraAfterOneFrame()
    {
        waitOneFrame = true;
        yield return 0;
        waitOneFrame = false;
        replayCameraSwitcher.OnStartReplay();
    }
    /// <summary>
    /// Hands the end of the replay to the event manager and disables the replay HUD. Playback state
    /// is not changed here.
    /// </summary>
    public void EndReplay()
    {
        Debug.Log("EndReplay()");
        GameEntryPoint.EventManager.OnReplayOver();

        GameEntryPoint.EventManager.hudManager.DisableReplayHud();
    }

    //Set the data to be used for the next event start
    public void SetPendingGhostData(ReplayData data, string forBoard, LeaderboardTypes.GhostCarFilterType filter)
    {
        pendingGhostReplayData = data;
        pendingGhostLeaderboard = forBoard;
        pendingGhostFilterType = filter;
    }

    //Do we have pending data?
    public bool HasGhostReplayData(string forBoard, LeaderboardTypes.GhostCarFilterType filter)
    {
        // True only when the stored board and filter both match and data is present.
        return (pendingGhostLeaderboard == forBoard) && (pendingGhostFilterType == filter) && (pendingGhostReplayData != null);
    }

    //Clear the pending data
    public void ClearPendingGhostData()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("pendingGhostReplayData cleared.");
        }
        // Only the data is cleared, and the board and filter stay stored. HasGhostReplayData still
        // returns false, because the data is null.
        pendingGhostReplayData = null;
    }

    //Remove the recording without stopping the playback / event reset
    public void ClearRecording()
    {
        currentRecording = null;
    }


    //Called by the car to see if we need to override our input
    public bool OverrideInputForPlayback(ref float throttle, ref float brake, ref float steering, ref float handbrake, ref int gear, ref bool startengine)
    {
        // Returns true and overwrites the passed inputs only during Playback with a valid frame
        // index. Otherwise the inputs are left untouched and false is returned.
        if(currentReplay == null || currentReplay.data == null || currentReplay.data.keys == null)
        {
            return false;
        }
        //Check the bounds
        if (currentReplay.currentFrame < 0)
        {
            Debug.Log("Current replay had negative current frame.");
            return false;
        }
        if (CurrentState == ReplayState.Playback && currentReplay.currentFrame < currentReplay.data.keys.Count)
        {
            ReplayKey_Car key = currentReplay.data.keys[currentReplay.currentFrame];
            throttle = ReplayUtilities.SByteToNormalizedFloat(key.throttleInput);
            steering = ReplayUtilities.SByteToNormalizedFloat(key.steeringInput);
            brake = ReplayUtilities.SByteToNormalizedFloat(key.brakeInput);
            handbrake = key.handbrakeInput ? 1.0f : 0.0f;
            gear = key.gear;
            // The engine start flag is set whenever the replayed throttle is positive.
            startengine = (throttle > 0);

            return true;
        }
        return false;
    }

    //Sample inputs
    void RecordKeyframe(CarController Car, Rigidbody RB, float Throttle, float Steering, float Brake, float Handbrake, int Gear)
    {

        // Packs the car's pose, velocity and inputs into one key. frame is the running key index,
        // and the out-of-bounds reset flag is stored so that playback can fade and clear particles
        // around resets.
        ReplayKey_Car symth = new ReplayKey_Car()
        {
            frame = currentRecording.currentFrame,
            position = new Vector3Serializer(RB.position),
            rotation = new RotationApproximate(RB.rotation),
            velocity = new Vector3Serializer(RB.velocity),
            throttleInput = ReplayUtilities.NormalizedFloatToSByte(Throttle),
            brakeInput = ReplayUtilities.NormalizedFloatToSByte(Brake),
            steeringInput = ReplayUtilities.NormalizedFloatToSByte(Steering),
            handbrakeInput = (Handbrake > 0.0f),
            gear = ((byte)Gear),
            resetCarThisFrame = GameEntryPoint.EventManager.outOfBoundsManager.IsResettingInProgress(),
        };
        currentRecording.data.keys.Add(symth);
        // currentFrame counts stored keys during recording, so it matches keys.Count.
        currentRecording.currentFrame += 1;
    }

    //Get the player's CarController, or null if it doesn't exist
    AxisCarController GetCar()
    {
        // Returns null when the player object does not exist yet, so ResetReplay then does not
        // start a recording.
        GameObject go = null;
        go = GameEntryPoint.EventManager.playerManager.PlayerObject;
        //Use the car that was spawned
        if (go)
        {
            return go.GetComponent<AxisCarController>();
        }
        else
        {
            return null;
        }
    }

    PlayerManager GetPlayerManager()
    {
        return GameEntryPoint.EventManager.playerManager;
    }

    //Helper function to get keyframe duaration
    public static float SecondPerKeyframe()
    {
        // Interpolation span of one key at the assumed 60 updates per second: 5 / 60 ≈ 0.0833 s.
        return FRAMES_PER_KEYFRAME * 1f / 60f;
    }
}

[System.Serializable]
[XmlType("Vector3Serializer")]
public struct Vector3Serializer
{
    /// <summary>
    /// Plain float fields, so a Vector3 can be stored by the serializer. V3 rebuilds a new Vector3
    /// from them.
    /// </summary>
    public float x, y, z;


    public Vector3Serializer(Vector3 v3)
    {
        this.x = v3.x;
        this.y = v3.y;
        this.z = v3.z;
    }

    public Vector3 V3
    {
        get
        {
            return new Vector3(x,y,z);
        }
    }
}

/// <summary>
/// Packs a rotation into one byte per Euler angle, mapping 0–360° onto 0–255, about 1.41° per step.
/// </summary>
[System.Serializable]
[XmlType("RotationApproximate")]
public struct RotationApproximate
{
    public byte x, y, z;

    public RotationApproximate(Quaternion q)
    {
        Vector3 euler = q.eulerAngles;
        // The cast truncates. For example, 90° gives 63.75, stored as 63, which Q turns back into
        // about 88.9°.
        x = (byte)(255 * euler.x / 360f);
        y = (byte)(255 * euler.y / 360f);
        z = (byte)(255 * euler.z / 360f);
    }

    public Quaternion Q
    {
        get
        {
            float xr = 360 * ((float)x) / 255;
            float yr = 360 * ((float)y) / 255;
            float zr = 360 * ((float)z) / 255;

            return Quaternion.Euler(xr, yr, zr);
        }
    }
}

//Helpers to convert into type managable by serializer
public class ReplayUtilities
{
    //Yes we do lose some precision here but shouldn't matter
    public static sbyte NormalizedFloatToSByte(float f)
    {
        // Maps -1..1 onto -127..127 by truncation. For example, 0.5 gives 63.5, stored as 63,
        // which reads back as about 0.496.
        return ((sbyte)(f * 127));
    }
    public static float SByteToNormalizedFloat(sbyte b)
    {
        // Inverse of NormalizedFloatToSByte. 127 reads back as 1 and -127 as -1.
        return b / 127f;
    }
}

//Used for playback progress
public class ReplayProgressBar
{
    Slider progressImage;
    /// <summary>
    /// The slider is reset to 0 when the bar is built. Its owner must call Update, since this is
    /// not a MonoBehaviour.
    /// </summary>
    public ReplayProgressBar(Slider slider)
    {
        this.progressImage = slider;
        this.progressImage.value = 0;
    }

    /// <summary>
    /// Copies the playback fraction into the slider. With no playback, the value is 1.
    /// </summary>
    public void Update()
    {
        float progressThisFrame = ReplayManager.Instance().CurrentReplayProgressPCT();

        this.progressImage.value = progressThisFrame;
    }
}
