/*
 * Builds a car class's setup resource path by joining a fixed folder, a name for the class and a
 * fixed suffix.
 */
using UnityEngine;

public class CarSetupConstants 
{
    private const string BEGINNING_PATH = "Prefabs/CarSetups/";
    private const string END_FILENAME = @"_setup";

    // Current Car Classes
    private const string SIXTIES = "60s";
    private const string SEVENTIES = "70s";
    private const string EIGHTIES = "80s";

    private const string GROUP_B = "groupb";
    private const string GROUP_S = "groups";
    private const string GROUP_A = "groupa";

    private const string BONUS_VANS = "bonus_vans";
    private const string BONUS_PIAGGIO = "bonus_piaggio";
    private const string BONUS_DAKAR = "bonus_dakar";
    private const string BONUS_LOGGING = "bonus_logging";


    /// <summary>
    /// For example, GROUP_B gives Prefabs/CarSetups/groupb_setup, and GROUP_2 gives
    /// Prefabs/CarSetups/60s_setup. An unhandled class logs an error but still returns the folder
    /// and suffix with no class name between them, so callers get a path rather than an exception.
    /// </summary>
    public static string GetFilePathForCarClass(Car.CarClass carClass) {
        string carClassDir = BEGINNING_PATH;
        switch(carClass) {
            case Car.CarClass.GROUP_2:
                carClassDir += SIXTIES;
                break;
            case Car.CarClass.GROUP_3:
                carClassDir += SEVENTIES;
                break;
            case Car.CarClass.GROUP_4:
                carClassDir += EIGHTIES;
                break;
            case Car.CarClass.GROUP_B:
                carClassDir += GROUP_B;
                break;
            case Car.CarClass.GROUP_S:
                carClassDir += GROUP_S;
                break;
            case Car.CarClass.GROUP_A:
                carClassDir += GROUP_A;
                break;
             case Car.CarClass.BONUS_VANS:
                carClassDir += BONUS_VANS;
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                carClassDir += BONUS_PIAGGIO;
                break;
            case Car.CarClass.BONUS_DAKAR:
                carClassDir += BONUS_DAKAR;
                break;
            case Car.CarClass.BONUS_LOGGING:
                carClassDir += BONUS_LOGGING;
                break;
            default:
                Debug.LogError("unknown car class");
                break;
        }
        
        //now add file name
        carClassDir += END_FILENAME;

        return carClassDir;
    }
}
