/*
 * Keeps one persistent controller-rumble object that turns per-frame strength requests into
 * vibration on player 0's joysticks. Callers raise the left or right motor value, either directly
 * or through timed coroutines. Each Update sends the current values, scaled by the saved vibration
 * setting, and then clears them, so a request lasts one frame unless it is repeated. Pausing stops
 * every joystick and cancels running coroutines until UnPause is called or the next scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class VibrationSingleton : MonoBehaviour
{
    static VibrationSingleton _instance;
    /// <summary>
    /// Lazy access finds an existing instance in the scene, keeps it across scene loads, and resets
    /// its motors and reloads its setting. It does not create an instance when none exists.
    /// </summary>
    public static VibrationSingleton instance {
        get { 
            if (_instance == null) {
                _instance = FindObjectOfType<VibrationSingleton>();
                DontDestroyOnLoad(_instance.gameObject);
                _instance.ResetMotorValues();
                _instance.Init();
            }
            return _instance; 
        }
    }

    bool isPaused;
    [HideInInspector] public float VibrationStrength;
    float LeftMotorStrength;
    float RightMotorStrength;

    /// <summary>
    /// The first instance registers for scene loads and persists across them, and any later copy
    /// destroys its own GameObject.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
            SceneManager.sceneLoaded += OnSceneLoaded;

            ResetMotorValues(); //Ensure there are no motor values when we start
            Init();
        }
        else if(this != _instance)
        {
            Destroy(this.gameObject);
        }
        
    }

    public void Init()
    {
        // The saved setting is divided by 10, so a stored 7 gives a multiplier of 0.7.
        VibrationStrength = SaveGame.GetInt(SaveConstants.SETTINGS_VIBRATION, SettingsDefaultValues.VIBRATION) / (float)10;
    }

    private void Update()
    {
        if (!isPaused)
        {
            var joysticks = ReInput.players.GetPlayer(0).controllers.Joysticks;

            foreach (Rewired.Joystick j in joysticks)
            {
                if (j.supportsVibration)
                {
                    // Values are sent scaled by VibrationStrength and then zeroed, so a caller
                    // must request again each frame to keep a motor running.
                    j.SetVibration(LeftMotorStrength * VibrationStrength, RightMotorStrength * VibrationStrength);
                    ResetMotorValues();
                }
            }
        }
        else
        {
            var joysticks = ReInput.players.GetPlayer(0).controllers.Joysticks;

            foreach (Rewired.Joystick j in joysticks)
            {
                if (j != null && j.supportsVibration)
                {
                    j.StopVibration();
                }
            }

            ClearVibration();
        }
    }

    /// <summary>
    /// Keeps the largest request made since the last reset, so several sources in one frame do not
    /// add up. For example, a request of 0.3 followed by 0.8 leaves 0.8.
    /// </summary>
    public void SetLeftMotorStrength(float strength)
    {
        if(strength > LeftMotorStrength)
            LeftMotorStrength = strength;
    }
    public void SetRightMotorStrength(float strength)
    {
        if (strength > RightMotorStrength)
            RightMotorStrength = strength;
    }

    /// <summary>
    /// The coroutine starts only while the current event is UNDERWAY; otherwise the request is
    /// dropped.
    /// </summary>
    public void VibrateLeftMotor(float time, float strength)
    {
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            StartCoroutine(VibrateLeftMotorCoroutine(time, strength));
        }
    }
    public void VibrateRightMotor(float time, float strength)
    {
        if (GameEntryPoint.EventManager.status == EventStatusEnums.EventStatus.UNDERWAY)
        {
            StartCoroutine(VibrateRightMotorCoroutine(time, strength));
        }
    }

    IEnumerator VibrateLeftMotorCoroutine(float time, float strength)
    {
        float timer = 0;

        // Re-requests the strength every frame until the elapsed frame time reaches time. A time
        // of 0 or less requests nothing.
        while(timer < time)
        {
            SetLeftMotorStrength(strength);
            yield return null;
            timer += Time.deltaTime;
        }
    }

    IEnumerator VibrateRightMotorCoroutine(float time, float strength)
    {
        float timer = 0;

        while (timer < time)
        {
            SetRightMotorStrength(strength);
            yield return null;
            timer += Time.deltaTime;
        }
    }

    IEnumerator IgnoreVibrationDuringLoading()
    {
        float timer = 0;

        // Zeroes the requests every frame for about 3 seconds of elapsed frame time.
        while(timer < 3)
        {
            ResetMotorValues();
            yield return null;
            timer += Time.deltaTime;
        }
    }

    public void ResetMotorValues()
    {
        LeftMotorStrength = RightMotorStrength = 0;
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        isPaused = false;
    }

    public void ClearVibration()
    {
        var joysticks = ReInput.players.GetPlayer(0).controllers.Joysticks;

        for (int i = 0; i < joysticks.Count; i++)
        {
            Rewired.Joystick j = joysticks[i];
            if (j != null && j.supportsVibration)
            {
                ResetMotorValues();
                j.SetVibration(0, 0);
                j.StopVibration();
            }
        }

        // Stopping all coroutines also ends any timed motor requests still running.
        StopAllCoroutines();
    }

    public void Pause()
    {
        isPaused = true;
        ClearVibration();
    }

    public void UnPause()
    {
        isPaused = false;
    }

    void OnDestroy()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    void OnApplicationQuit()
    {
        ResetMotorValues();
        ClearVibration();
    }
}
