/*
 * Drives the 3D car models shown in the menus. Awake finds each car model under CarModels/ by
 * class folder and number, wraps it in a CarMenuDisplay, and fills one list per class plus
 * AllCars. Each list keeps the same order as the matching CarManager list. Selection is a flag on
 * each display: SelectCarInClass clears every flag and shows one car, SelectAdditionalCarInClass
 * adds more, and GetCurrentCar returns the first flagged car in AllCars. Liveries, the chooser
 * screens and the unlock and rally-complete screens all work through that selection. Awake must
 * run before any public method, because it builds the lists and fetches the camera mover.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static Car;

public class CarChooserManager : MonoBehaviour {

    /// <summary>
    /// Every display from every class, filled in Awake in this order: Sixties_Cars, Seventies_Cars,
    /// Eighties_Cars, GroupB_Cars, GroupS_Cars, GroupA_Cars, then the four bonus lists. This order
    /// decides which car GetCurrentCar returns when several are selected.
    /// </summary>
    public List<CarMenuDisplay> AllCars;

    /// <summary>
    /// Per-class lists. Entry i wraps the scene child named i+1 in that class's folder and lines up
    /// with entry i of the matching CarManager list, which InitLiveriesForAllCars relies on.
    /// </summary>
    public List<CarMenuDisplay> Sixties_Cars;
    public List<CarMenuDisplay> Seventies_Cars;
    public List<CarMenuDisplay> Eighties_Cars;

    public List<CarMenuDisplay> GroupB_Cars;
    public List<CarMenuDisplay> GroupS_Cars;
    public List<CarMenuDisplay> GroupA_Cars;

    public List<CarMenuDisplay> Bonus_Vans;
    public List<CarMenuDisplay> Bonus_Piaggios;
    public List<CarMenuDisplay> Bonus_Dakars;
    public List<CarMenuDisplay> Bonus_Logging;

    /// <summary>
    /// Hidden in the Inspector because Awake takes it from the main camera.
    /// </summary>
    [HideInInspector]
    public CameraMoverMainMenu CameraMover;

    /// <summary>
    /// The index last passed to ChangeCar; Awake resets it to 0.
    /// </summary>
    private int carIndex;



    /// <summary>
    /// Parent objects holding each class's cars. DisplayCarInLocation moves a whole group, and
    /// ResetCarClassPositions puts each group back at its parent's origin.
    /// </summary>
    public GameObject SixtiesGameObject,
                      SeventiesGameObject,
                      EightiesGameObject,
                      GroupBGameObject,
                      GroupSGameObject,
                      GroupAGameObject,
                      Bonus_VansGameObject,
                      Bonus_PiaggiosGameObject,
                      Bonus_DakarsGameObject,
                      Bonus_LoggingGameObject;

    public Transform DefaultLocation;
    /// <summary>
    /// World positions that DisplayCarInCarUnlockedScreen and the two bonus unlock screens move a
    /// class group to.
    /// </summary>
    public Transform CarUnlockedLocation;
    public Transform Bonus1UnlockedLocation,
                     Bonus2UnlockedLocation;

    public GameObject CarUnlockBox,
                      BonusUnlockBox1,
                      BonusUnlockBox2;

    /// <summary>
    /// Particle effect started by both InitForCarChooser and InitForClassChooser.
    /// </summary>
    public ParticleSystem LeavesForCarChooser;


    // Use this for initialization
    void Awake() {
        // grab each car from the scene
        string carString = "CarModels/";
        string InitialString = "";

        // disable 60's
        for (int i = 2; i <= 5; i++)
        {
            // Deactivates the 60s children named 2 through 5 and leaves child 1 as it was; the
            // Group B loop below does the same for children 2 through 13.
            InitialString = carString + "60s/" + i;
            // transform.Find returns null for a missing path, so a missing child makes .gameObject
            // throw a NullReferenceException and stops Awake.
            transform.Find(InitialString).gameObject.SetActive(false);
        }
        // disable group b
        for (int i = 2; i <= 13; i++)
        {
            InitialString = carString + "GroupB/" + i;
            transform.Find(InitialString).gameObject.SetActive(false);
        }
        // disable 70's
        SeventiesGameObject.SetActive(false);
        // From here on, the remaining groups are switched off at their parent objects instead of
        // child by child.
        EightiesGameObject.SetActive(false);
        GroupSGameObject.SetActive(false);
        GroupAGameObject.SetActive(false);
        GroupAGameObject.SetActive(false);
        Bonus_VansGameObject.SetActive(false);
        Bonus_PiaggiosGameObject.SetActive(false);
        Bonus_DakarsGameObject.SetActive(false);
        Bonus_LoggingGameObject.SetActive(false);

        carIndex = 0;



        // Awake replaces any lists assigned in the Inspector with new empty ones, so the lists
        // only ever hold what the loops below find.
        AllCars = new List<CarMenuDisplay>();

        Sixties_Cars = new List<CarMenuDisplay>();
        Seventies_Cars = new List<CarMenuDisplay>();
        Eighties_Cars = new List<CarMenuDisplay>();

        GroupB_Cars = new List<CarMenuDisplay>();
        GroupS_Cars = new List<CarMenuDisplay>();
        GroupA_Cars = new List<CarMenuDisplay>();

        Bonus_Vans = new List<CarMenuDisplay>();
        Bonus_Piaggios = new List<CarMenuDisplay>();
        Bonus_Dakars = new List<CarMenuDisplay>();
        Bonus_Logging = new List<CarMenuDisplay>();


        // Counters start at 1 because the scene children are named from 1. For a CarManager list
        // of 3, children 60s/1, 60s/2 and 60s/3 become Sixties_Cars[0], [1] and [2].
        // Transform.Find also finds inactive children, so the deactivation above does not hide
        // them from these lookups.
        for (int i = 1; i <= CarManager.SixtiesCarList.Count; i++)
        {
            InitialString = carString + "60s/" + i;
            Sixties_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            // Appends the display just added, so AllCars follows the order in which the class
            // lists are filled.
            AllCars.Add(Sixties_Cars[Sixties_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.SeventiesCarList.Count; i++)
        {
            InitialString = carString + "70s/" + i;
            Seventies_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Seventies_Cars[Seventies_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.EightiesCarList.Count; i++)
        {
            InitialString = carString + "80s/" + i;
            Eighties_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Eighties_Cars[Eighties_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.GroupBCarList.Count; i++)
        {
            InitialString = carString + "GroupB/" + i;
            GroupB_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(GroupB_Cars[GroupB_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.GroupSCarList.Count; i++)
        {
            InitialString = carString + "GroupS/" + i;
            GroupS_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(GroupS_Cars[GroupS_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.GroupACarList.Count; i++)
        {
            InitialString = carString + "GroupA/" + i;
            GroupA_Cars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(GroupA_Cars[GroupA_Cars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.BonusVanCarList.Count; i++)
        {
            InitialString = carString + "BonusVans/" + i;
            Bonus_Vans.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Bonus_Vans[Bonus_Vans.Count - 1]);
        }
        for (int i = 1; i <= CarManager.BonusPiaggioCarList.Count; i++)
        {
            InitialString = carString + "BonusPiaggios/" + i;
            Bonus_Piaggios.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Bonus_Piaggios[Bonus_Piaggios.Count - 1]);
        }
        for (int i = 1; i <= CarManager.BonusDakarCarList.Count; i++)
        {
            InitialString = carString + "BonusDakar/" + i;
            Bonus_Dakars.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Bonus_Dakars[Bonus_Dakars.Count - 1]);
        }
        for (int i = 1; i <= CarManager.BonusLoggingCarList.Count; i++)
        {
            InitialString = carString + "BonusLogging/" + i;
            Bonus_Logging.Add(new CarMenuDisplay(transform.Find(InitialString).gameObject));
            AllCars.Add(Bonus_Logging[Bonus_Logging.Count - 1]);
        }

        // Liveries are set first. DisableAllCars then leaves every model inactive, so nothing
        // shows until a select call runs.
        InitLiveriesForAllCars();
        DisableAllCars();

        // Needs GameEntryPoint.PanelManager and its main camera to exist before this Awake runs,
        // and the camera must carry a CameraMoverMainMenu.
        CameraMover = GameEntryPoint.PanelManager.mainCamera.GetComponent<CameraMoverMainMenu>();
        // Hands the camera mover two child transforms of this object, found by name.
        CameraMover.SetCarCameraTarget(transform.Find("CarCameraTarget"));
        CameraMover.SetRallyCompleteCameraTarget(transform.Find("RallyCompleteCameraTarget"));

    }

    // Initializes all cars that are available
    private void InitLiveriesForAllCars() {
        // Gives each car the first entry of LiveryManager.GenericTextures, with a path of the form
        // Prefabs/Cars/<prefabName>/Liveries/<texture> built from the CarManager entry at the same
        // index. This relies on each class list and its CarManager list matching in order and
        // count, which Awake ensures. Each car's liveryIndex becomes 0.
        for (int i = 0; i<Sixties_Cars.Count; ++i) {
            Sixties_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.SixtiesCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<Seventies_Cars.Count; ++i) {
            Seventies_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.SeventiesCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<Eighties_Cars.Count; ++i) {
            Eighties_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.EightiesCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<GroupB_Cars.Count; ++i) {
            GroupB_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.GroupBCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<GroupS_Cars.Count; ++i) {
            GroupS_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.GroupSCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<GroupA_Cars.Count; ++i) {
            GroupA_Cars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.GroupACarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }

        for (int i = 0; i<Bonus_Vans.Count; ++i) {
            Bonus_Vans[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.BonusVanCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }
        for (int i = 0; i<Bonus_Piaggios.Count; ++i) {
            Bonus_Piaggios[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.BonusPiaggioCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }
        for (int i = 0; i<Bonus_Dakars.Count; ++i) {
            Bonus_Dakars[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.BonusDakarCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }
        for (int i = 0; i<Bonus_Logging.Count; ++i) {
            Bonus_Logging[i].SetCarTexture(0, "Prefabs/Cars/" + CarManager.BonusLoggingCarList[i].prefabName + "/Liveries/" + LiveryManager.GenericTextures[0]);
        }
    }


    /// <summary>
    /// Prepares the car chooser. It moves every group back to its origin, then shows and selects
    /// car 0 of the current game mode's class, zooms the camera in and starts the leaves. It throws
    /// if that class has no cars.
    /// </summary>
    public void InitForCarChooser()
    {
        ResetCarClassPositions();
        SelectCarInClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, 0);
        CameraMover.ZoomIn();
        LeavesForCarChooser.Play();
    }

    /// <summary>
    /// Runs the same steps as InitForCarChooser.
    /// </summary>
    public void InitForClassChooser()
    {
        ResetCarClassPositions();
        SelectCarInClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, 0);
        CameraMover.ZoomIn();
        LeavesForCarChooser.Play();
    }

    /// <summary>
    /// Leaves the chooser by zooming out and clearing every selection flag; the car models that
    /// were shown stay active.
    /// </summary>
    public void UnInitForCarChooser()
    {
        CameraMover.ZoomOut(false);
        DeselectAllCars();
    }

    /// <summary>
    /// Enable all the cars of the specific class. This can be used to show a player moving
    /// through the cars
    /// </summary>
    /// <param name="Cars"></param>
    private void EnableAllCarsInClass(List<CarMenuDisplay> Cars) {
        // Activates each car in the given list without touching other classes or any selection
        // flag.
        for (int i = 0; i < Cars.Count; ++i) {
            
            Cars[i].CarGameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Deselect all cars so that none of them is selected. This is mostly used as a clean up function
    /// before selecting the car that should be now selected.
    /// </summary>
    private void DeselectAllCars() {
        // Only the flags change here; visibility is handled separately by DisableAllCars and the
        // Show methods.
        foreach(CarMenuDisplay display in AllCars) {
            display.isSelected = false;
        }
    }

    private void EnableAllCarsInCurrentClass() {
        // Activates every car of the current game mode's class; a class with no case below throws.
        Car.CarClass carClass = GameModeManager.GetSeasonDataCurrentGameMode().CarClass;
        switch(carClass)
        {
            case Car.CarClass.GROUP_2:
                foreach(CarMenuDisplay c in Sixties_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.GROUP_3:
                foreach(CarMenuDisplay c in Seventies_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.GROUP_4:
                foreach(CarMenuDisplay c in Eighties_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.GROUP_B:
                foreach(CarMenuDisplay c in GroupB_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.GROUP_S:
                foreach(CarMenuDisplay c in GroupS_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.GROUP_A:
                foreach(CarMenuDisplay c in GroupA_Cars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.BONUS_VANS:
                foreach(CarMenuDisplay c in Bonus_Vans)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                foreach (CarMenuDisplay c in Bonus_Piaggios)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.BONUS_DAKAR:
                foreach (CarMenuDisplay c in Bonus_Dakars)
                    c.CarGameObject.SetActive(true);
                break;
            case Car.CarClass.BONUS_LOGGING:
                foreach (CarMenuDisplay c in Bonus_Logging)
                    c.CarGameObject.SetActive(true);
                break;
            default:
                throw new Exception("bad car class");
        }
    }

    /// <summary>
    /// Select the car at the given index in the given class
    /// </summary>
    /// <param name="carClass">the class to choose the car from</param>
    /// <param name="index">the 0-based index of that class</param>
    public void SelectCarInClass(Car.CarClass carClass, int index) {
        // Deactivating every car and clearing every flag first leaves the chosen car as the only
        // one active and selected. An index outside the class list throws
        // ArgumentOutOfRangeException after these two steps have run, which leaves nothing shown
        // or selected.
        DisableAllCars();
        DeselectAllCars();
        // Each case flags the car before showing it; a class value with no case throws.
        switch (carClass) {
            case Car.CarClass.GROUP_2:
                Sixties_Cars[index].isSelected = true;
                ShowOneCarForClass(Sixties_Cars, index);
                break;
            case Car.CarClass.GROUP_3:
                Seventies_Cars[index].isSelected = true;
                ShowOneCarForClass(Seventies_Cars, index);
                break;
            case Car.CarClass.GROUP_4:
                Eighties_Cars[index].isSelected = true;
                ShowOneCarForClass(Eighties_Cars, index);
                break;
            case Car.CarClass.GROUP_B:
                GroupB_Cars[index].isSelected = true;
                ShowOneCarForClass(GroupB_Cars, index);
                break;
            case Car.CarClass.GROUP_S:
                GroupS_Cars[index].isSelected = true;
                ShowOneCarForClass(GroupS_Cars, index);
                break;
            case Car.CarClass.GROUP_A:
                GroupA_Cars[index].isSelected = true;
                ShowOneCarForClass(GroupA_Cars, index);
                break;
            case Car.CarClass.BONUS_VANS:
                Bonus_Vans[index].isSelected = true;
                ShowOneCarForClass(Bonus_Vans, index);
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                Bonus_Piaggios[index].isSelected = true;
                ShowOneCarForClass(Bonus_Piaggios, index);
                break;
            case Car.CarClass.BONUS_DAKAR:
                Bonus_Dakars[index].isSelected = true;
                ShowOneCarForClass(Bonus_Dakars, index);
                break;
            case Car.CarClass.BONUS_LOGGING:
                Bonus_Logging[index].isSelected = true;
                ShowOneCarForClass(Bonus_Logging, index);
                break;
            default:
                throw new Exception("bad car class");
        }
    }

    /// <summary>
    /// Adds a car to what is already shown. Unlike SelectCarInClass it clears nothing, so several
    /// cars can be active and flagged at once. GetCurrentCar then returns whichever of them comes
    /// first in AllCars. For example, with Group B car 2 selected, adding Group B car 5 leaves both
    /// flagged, and ChangeLivery goes to car 2.
    /// </summary>
    public void SelectAdditionalCarInClass(Car.CarClass carClass, int index) {
        switch (carClass) {
            case Car.CarClass.GROUP_2:
                Sixties_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(Sixties_Cars, index);
                break;
            case Car.CarClass.GROUP_3:
                Seventies_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(Seventies_Cars, index);
                break;
            case Car.CarClass.GROUP_4:
                Eighties_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(Eighties_Cars, index);
                break;
            case Car.CarClass.GROUP_B:
                GroupB_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(GroupB_Cars, index);
                break;
            case Car.CarClass.GROUP_S:
                GroupS_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(GroupS_Cars, index);
                break;
            case Car.CarClass.GROUP_A:
                GroupA_Cars[index].isSelected = true;
                ShowAdditionalCarForClass(GroupA_Cars, index);
                break;
            case Car.CarClass.BONUS_VANS:
                Bonus_Vans[index].isSelected = true;
                ShowAdditionalCarForClass(Bonus_Vans, index);
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                Bonus_Piaggios[index].isSelected = true;
                ShowAdditionalCarForClass(Bonus_Piaggios, index);
                break;
            case Car.CarClass.BONUS_DAKAR:
                Bonus_Dakars[index].isSelected = true;
                ShowAdditionalCarForClass(Bonus_Dakars, index);
                break;
            case Car.CarClass.BONUS_LOGGING:
                Bonus_Logging[index].isSelected = true;
                ShowAdditionalCarForClass(Bonus_Logging, index);
                break;
            default:
                throw new Exception("bad car class");
        }
    }

    /// <summary>
    /// Deactivates every car in this list, then activates only the one at indexToShow; cars of
    /// other classes are left as they were.
    /// </summary>
    private void ShowOneCarForClass(List<CarMenuDisplay> Cars, int indexToShow) {
        // for each car in the class
        foreach(CarMenuDisplay display in Cars) {
            // disable the gameobject
            display.CarGameObject.SetActive(false);
        }
        // activate the single car
        Cars[indexToShow].CarGameObject.SetActive(true);
    }

    /// <summary>
    /// Activates one car and leaves the rest of the list as it was.
    /// </summary>
    private void ShowAdditionalCarForClass(List<CarMenuDisplay> Cars, int indexToShow) {
        // without disabling, this means its adding them to the screen
        
        // activate the single car
        Cars[indexToShow].CarGameObject.SetActive(true);
    }



    private void ShowOneRandomCarForClass(Car.CarClass carClass, List<CarMenuDisplay> Cars) {
        // The integer form of Random.Range excludes its upper bound, so a list of 4 gives 0 to 3.
        // Selection flags are not changed.
        int random = UnityEngine.Random.Range(0, Cars.Count);
        ShowOneCarForClass(Cars, random);
    }



    /// <summary>
    /// Hides every car of every class without touching the selection flags.
    /// </summary>
    public void DisableAllCars() {
        foreach(CarMenuDisplay display in AllCars) {
            display.CarGameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the first flagged display in AllCars order. It throws when no car is flagged, for
    /// example after UnInitForCarChooser.
    /// </summary>
    private CarMenuDisplay GetCurrentCar() {
        foreach(CarMenuDisplay display in AllCars) {
            if(display.isSelected) {
                return display;
            }
        }
        throw new Exception("No car is selected");
    }

    /// <summary>
    /// The int is cast to CarClass, and a value matching no case throws. It shows car 0 of that
    /// class but leaves the selection flags alone, so GetCurrentCar still returns the car selected
    /// before.
    /// </summary>
    public void ChangeCarClass(int carClass) {
        DisableAllCars();
        CarClass carclass = (CarClass)carClass;
        switch (carclass) {
            case Car.CarClass.GROUP_2:
                ShowOneCarForClass(Sixties_Cars, 0);
                break;
            case Car.CarClass.GROUP_3:
                ShowOneCarForClass(Seventies_Cars, 0);
                break;
            case Car.CarClass.GROUP_4:
                ShowOneCarForClass(Eighties_Cars, 0);
                break;
            case Car.CarClass.GROUP_B:
                ShowOneCarForClass(GroupB_Cars, 0);
                break;
            case Car.CarClass.GROUP_S:
                ShowOneCarForClass(GroupS_Cars, 0);
                break;
            case Car.CarClass.GROUP_A:
                ShowOneCarForClass(GroupA_Cars, 0);
                break;
            case Car.CarClass.BONUS_VANS:
                ShowOneCarForClass(Bonus_Vans, 0);
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                ShowOneCarForClass(Bonus_Piaggios, 0);
                break;
            case Car.CarClass.BONUS_DAKAR:
                ShowOneCarForClass(Bonus_Dakars, 0);
                break;
            case Car.CarClass.BONUS_LOGGING:
                ShowOneCarForClass(Bonus_Logging, 0);
                break;
            default:
                throw new Exception("bad car class");
        }
    }

    /// <summary>
    /// Changes the active for via the index in the current class
    /// </summary>
    /// <param name="index"></param>
    public void ChangeCar(int index) {
        // Always selects within the current game mode's class. carIndex is stored only after
        // SelectCarInClass succeeds, so an out-of-range index leaves it unchanged.
        SelectCarInClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, index);
        carIndex = index;
    }

    /// <summary>
    /// Changes the active car livery
    /// </summary>
    /// <param name="liveryIndex"></param>
    /// <param name="liveryPath"></param>
    public void ChangeLivery(int liveryIndex, string liveryPath) {
        // A null path is rejected before anything changes. A path with no matching resource still
        // reaches SetCarTexture, where Resources.Load gives null.
        if(liveryPath ==null) {
            throw new Exception("liveryPath is null");
        }
        // Only the first selected car changes, and its liveryIndex is set to the given index
        // whatever texture the path names.
        GetCurrentCar().SetCarTexture(liveryIndex, liveryPath);
    }

    public int GetLiveryIndexOfCurrentSelectedCar() {
        // Throws when no car is selected, as GetCurrentCar does.
        return GetCurrentCar().liveryIndex;
    }

    public void DisplayCarInRallyCompleteScreen(Car.CarClass carclass, int index, Livery livery) {
        // Moves the current game mode's class group to its parent's origin in local coordinates,
        // then selects that mode's SelectedCar by carNameIndex. Both steps take the class from the
        // game mode, not from the carclass argument.
        DisplayCarInLocation(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, index, true, Vector3.zero);
        SelectCarInClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.carNameIndex);
        // The livery's name is its generic texture's name, so its position in GenericTextures is
        // the index. A name that is not there gives index 0; the texture still comes from TextureFileName.
        int liveryIndex = Math.Max(0, LiveryManager.GenericTextures.IndexOf(livery.Name));
        ChangeLivery(liveryIndex, "Prefabs/Cars/" + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName + "/Liveries/" + livery.TextureFileName);
    }

    public void DisplayCarInCarUnlockedScreen(Car.CarClass carclass, int index) {
        // Moves the class group to CarUnlockedLocation in world coordinates, then makes the given
        // car the only one shown and selected.
        DisplayCarInLocation(carclass, index, false, CarUnlockedLocation.position);
        SelectCarInClass(carclass, index);
    }

    public void DisplayCarInBonus1UnlockedScreen(Car.CarClass carclass, int index, string prefabName) {
        // Works like the car-unlocked screen at Bonus1UnlockedLocation. It then applies the
        // GenericTextures entry at index 6 to the selected car and records 6 as its liveryIndex.
        // prefabName must match the car's folder under Prefabs/Cars for the texture to load.
        DisplayCarInLocation(carclass, index, false, Bonus1UnlockedLocation.position);
        SelectCarInClass(carclass, index);
        string textureName = "Prefabs/Cars/"+prefabName+"/Liveries/" + LiveryManager.GenericTextures[6];
        ChangeLivery(6, textureName);
    }

    public void DisplayCarInBonus2UnlockedScreen(Car.CarClass carclass, int index, string prefabName) {
        // Same steps as the Bonus 1 screen, placed at Bonus2UnlockedLocation.
        DisplayCarInLocation(carclass, index, false, Bonus2UnlockedLocation.position);
        SelectCarInClass(carclass, index);
        string textureName = "Prefabs/Cars/" + prefabName + "/Liveries/" + LiveryManager.GenericTextures[6];
        ChangeLivery(6, textureName);
    }

    /// <summary>
    /// Moves a class's whole group object rather than a single car, so every car in that class
    /// moves with it; ResetCarClassPositions undoes this.
    /// </summary>
    public void DisplayCarInLocation(Car.CarClass carclass, int index, bool setLocalPosition, Vector3 position)
    {
        // The group moved is picked by the carclass argument. setLocalPosition chooses
        // parent-relative or world coordinates.
        switch (carclass)
        {
            case Car.CarClass.GROUP_2:
                if (setLocalPosition)
                    SixtiesGameObject.transform.localPosition = position;
                else
                    SixtiesGameObject.transform.position = position;
                break;
            case Car.CarClass.GROUP_3:
                if (setLocalPosition)
                    SeventiesGameObject.transform.localPosition = position;
                else
                    SeventiesGameObject.transform.position = position;
                break;
            case Car.CarClass.GROUP_4:
                if (setLocalPosition)
                    EightiesGameObject.transform.localPosition = position;
                else
                    EightiesGameObject.transform.position = position;
                break;
            case Car.CarClass.GROUP_B:
                if (setLocalPosition)
                    GroupBGameObject.transform.localPosition = position;
                else
                    GroupBGameObject.transform.position = position;
                break;
            case Car.CarClass.GROUP_S:
                if (setLocalPosition)
                    GroupSGameObject.transform.localPosition = position;
                else
                    GroupSGameObject.transform.position = position;
                break;
            case Car.CarClass.GROUP_A:
                if (setLocalPosition)
                    GroupAGameObject.transform.localPosition = position;
                else
                    GroupAGameObject.transform.position = position;
                break;
            case Car.CarClass.BONUS_VANS:
                if (setLocalPosition)
                    Bonus_VansGameObject.transform.localPosition = position;
                else
                    Bonus_VansGameObject.transform.position = position;
                break;
            case Car.CarClass.BONUS_PIAGGIO:
                if (setLocalPosition)
                    Bonus_PiaggiosGameObject.transform.localPosition = position;
                else
                    Bonus_PiaggiosGameObject.transform.position = position;
                break;
            case Car.CarClass.BONUS_DAKAR:
                if (setLocalPosition)
                    Bonus_DakarsGameObject.transform.localPosition = position;
                else
                    Bonus_DakarsGameObject.transform.position = position;
                break;
            case Car.CarClass.BONUS_LOGGING:
                if (setLocalPosition)
                    Bonus_LoggingGameObject.transform.localPosition = position;
                else
                    Bonus_LoggingGameObject.transform.position = position;
                break;
            default:
                throw new Exception("bad car class");
        }
    }

    public void ResetCarClassPositions() {
        // Puts every class group back at its parent's origin. Both chooser init methods call this
        // first, so positions set for the unlock or rally-complete screens do not carry into the
        // chooser.
        SixtiesGameObject.transform.localPosition = Vector3.zero;
        SeventiesGameObject.transform.localPosition = Vector3.zero;
        EightiesGameObject.transform.localPosition = Vector3.zero;
        GroupBGameObject.transform.localPosition = Vector3.zero;
        GroupSGameObject.transform.localPosition = Vector3.zero;
        GroupAGameObject.transform.localPosition = Vector3.zero;

        Bonus_VansGameObject.transform.localPosition = Vector3.zero;
        Bonus_PiaggiosGameObject.transform.localPosition = Vector3.zero;
        Bonus_DakarsGameObject.transform.localPosition = Vector3.zero;
        Bonus_LoggingGameObject.transform.localPosition = Vector3.zero;
    }
}
