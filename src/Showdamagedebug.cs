/*
 * Draws a column of debug labels showing the player car's damage, dirt, drivetrain, input and
 * suspension values. OnGUI reads each value from the season data or the player manager on every
 * GUI pass and caches nothing, so the labels always show the current state.
 */
using UnityEngine;

public class Showdamagedebug : MonoBehaviour
{
    void OnGUI()
    {
        // Engine condition appears twice, once from the season data and once from the performance
        // damage manager, so the two sources can be compared side by side. Rows sit 20 pixels
        // apart starting at 330.
        GUI.Label(new Rect(20, 330, 400, 200), "enginePerformanceDamage seasondata" + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Engine);
        GUI.Label(new Rect(20, 350, 400, 200), "enginePerformanceDamage performanceDamageManager " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.enginePerformanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 370, 400, 200), "radiatorPerformanceDamage " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.radiatorPerformanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 390, 400, 200), "turboPerformanceDamage " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.turboPerformanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 410, 400, 200), "transmissionPerformanceDamage " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.transmissionPerformanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 430, 400, 200), "aerodynamicsPerformanceDamage " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.aerodynamicsPerformanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 450, 400, 200), "steeringPerfomanceDamage " + GameEntryPoint.EventManager.playerManager.performanceDamageManager.steeringPerfomanceDamage.PerformanceCondition);
        GUI.Label(new Rect(20, 470, 400, 200), "Dirtyness " + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.performancePartsCondition.Dirtyness);
        // The int casts drop the fractional part of rpm and angular velocity, so 3512.8 shows as
        // 3512. A 30-pixel step before this row sets the drivetrain block apart from the damage
        // rows above.
        GUI.Label(new Rect(20, 500, 400, 200), "rpm " + (int)GameEntryPoint.EventManager.playerManager.drivetrain.rpm);
        GUI.Label(new Rect(20, 520, 400, 200), "engineAngularVelo " + (int)GameEntryPoint.EventManager.playerManager.drivetrain.engineAngularVelo);
        GUI.Label(new Rect(20, 540, 400, 200), "gear " + GameEntryPoint.EventManager.playerManager.drivetrain.gear);
        GUI.Label(new Rect(20, 560, 400, 200), "engineFrictionFactor " + GameEntryPoint.EventManager.playerManager.drivetrain.engineFrictionFactor);
        GUI.Label(new Rect(20, 580, 400, 200), "engineInertia " + GameEntryPoint.EventManager.playerManager.drivetrain.engineInertia);
        // Header row that separates drivetrain values from the raw and processed control inputs
        // below. Each input appears in both forms so they can be compared.
        GUI.Label(new Rect(20, 600, 400, 200), "--inputs--");
        GUI.Label(new Rect(20, 620, 400, 200), "throttle " + GameEntryPoint.EventManager.playerManager.carcontroller.throttle);
        GUI.Label(new Rect(20, 640, 400, 200), "throttleInput " + GameEntryPoint.EventManager.playerManager.carcontroller.throttleInput);
        GUI.Label(new Rect(20, 660, 400, 200), "brake " + GameEntryPoint.EventManager.playerManager.carcontroller.brake);
        GUI.Label(new Rect(20, 680, 400, 200), "brakeInput " + GameEntryPoint.EventManager.playerManager.carcontroller.brakeInput);
        GUI.Label(new Rect(20, 700, 400, 200), "startEngineInput " + GameEntryPoint.EventManager.playerManager.carcontroller.startEngineInput);
        GUI.Label(new Rect(20, 720, 400, 200), "handbrakeInput " + GameEntryPoint.EventManager.playerManager.carcontroller.handbrakeInput);
        // Sag is compression divided by suspension travel for the front-left wheel, so a
        // compression of 0.05 with a travel of 0.2 shows 0.25.
        GUI.Label(new Rect(20, 740, 400, 200), "Suspension Sag FL Wheel " + GameEntryPoint.EventManager.playerManager.axles.frontAxle.leftWheel.compression / GameEntryPoint.EventManager.playerManager.axles.frontAxle.leftWheel.suspensionTravel);
    }
}
