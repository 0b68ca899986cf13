/*
 * Drives one of three linked selectors on the car chooser screen, picking a car class, a car in
 * that class, or a livery for that car, according to settingsType. Each instance finds its sibling
 * Car and Livery selectors by name under the shared parent. The Class selector re-runs Init on
 * both siblings when its value changes, and the Car selector passes livery indices and bonus
 * ranges on to the Livery selector. Left and right input move index through the base class; a
 * change is shown through CarChooserManager and stored in CarManager. Init must run before any
 * input.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CustomButtonCars : MultiGraphicCustomButton, IControllerEventHandler
{
	/// <summary>
	/// Picks which of the three selectors this instance is; most methods switch on it. For Class,
	/// index 0 stands for GROUP_2 and 1 for GROUP_B.
	/// </summary>
	public enum CarSettingsType 
	{
		Class,
		Car,
		Livery
	};
	 
	public CarSettingsType settingsType;

	/// <summary>
	/// Public spec panel references; the Car selector overwrites them in Init by looking them up
	/// under its grandparent.
	/// </summary>
	public GameObject CarStatsGameObject;
	public Text EngineText;
	public Text AspirationText;
	public Text TransmissionText;
	public Text OdoText;
	public Text EventsText;
	public Text PodiumsText;
	public Text CarHistoryText;
	public Image CarCountryImage;
	/// <summary>
	/// Only the Livery selector assigns this in Init; OnSelect and OnDeselect tint it only while it
	/// is non-null and enabled.
	/// </summary>
	public Image BonusCompleteImage;
	
	public GameObject LockedInfoGameobject;
	public Text UnlockRequirementsText;


	private CarChooserManager carChooserManager;		//link to the car chooser manager
	/// <summary>
	/// Found by name among this object's siblings in FindButtons; the Livery selector reads
	/// CarButton.index to know which car it belongs to.
	/// </summary>
	private CustomButtonCars CarButton;					//link to the car button
	private CustomButtonCars LiveryButton;				//link to the livery button

	protected override void Start()
	{
		base.Start();

		if (!Application.isPlaying)
			return;
	}

	/// <summary>
	/// Rebuilds this selector from the current season data: fills stringList, sets index and the
	/// loop bound, shows the choice in the scene and saves it. The Class selector calls Init on the
	/// other two whenever the class changes, so repeated calls are expected; the chooser and
	/// sibling lookups are cached after the first.
	/// </summary>
	public void Init()
	{
		FindCarChooser ();
		index = 0;
		FindButtons ();

		//update the graphics for each nav type
		switch (settingsType)
		{
			case CarSettingsType.Class:						//Car Class
				{	//update the text and strings
					// Example: a season set to GROUP_B gives index 1, any other class gives 0, the
					// same order UpdateTextures uses.
					index = GameModeManager.GetSeasonDataCurrentGameMode().CarClass == Car.CarClass.GROUP_B ? 1 : 0;	// position in GetClassStrings
					stringList = CarManager.GetClassStrings();
					carChooserManager.InitForClassChooser ();

					//for looping
					stringListLength = stringList.Count - 1;
					break;
				}
			// The Car selector keeps the index 0 set above, the first car of the class, and the
			// Save at the end of Init stores that car.
			case CarSettingsType.Car:						//Car
				{
					//update the text and strings
					stringList = CarManager.GetCurrentCarsForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass);
					

					// Every spec widget is found by a fixed child path under the grandparent; Find
					// returns null for a missing path, so a renamed child makes these lines throw.
					CarStatsGameObject		= transform.parent.parent.Find("Specs").gameObject;
					EngineText 				= transform.parent.parent.Find("Specs/PerformanceAndStats/Engine/Value").GetComponent<Text>();
					AspirationText 			= transform.parent.parent.Find("Specs/PerformanceAndStats/Aspiration/Value").GetComponent<Text>();
					TransmissionText 		= transform.parent.parent.Find("Specs/PerformanceAndStats/Transmission/Value").GetComponent<Text>();
					OdoText 				= transform.parent.parent.Find("Specs/PerformanceAndStats/Odometer/Value").GetComponent<Text>();
					EventsText 				= transform.parent.parent.Find("Specs/PerformanceAndStats/Events/Value").GetComponent<Text>();
					PodiumsText 			= transform.parent.parent.Find("Specs/PerformanceAndStats/Podiums/Value").GetComponent<Text>();
					CarHistoryText			= transform.parent.parent.Find("Specs/History").GetComponent<Text>();
					CarCountryImage			= transform.parent.parent.Find("Specs/CountryImage").GetComponent<Image>();

					LockedInfoGameobject	= transform.parent.parent.Find("CarLockedInfo").gameObject;
					UnlockRequirementsText	= transform.parent.parent.Find("CarLockedInfo/Info").GetComponent<Text>();
					// Runs with index 0, so the panel shows the first car's specs or its unlock
					// requirement.
					UpdateCarSpecs();

					//for looping
					stringListLength = stringList.Count - 1;
					break;
				}
			case CarSettingsType.Livery:					//livery
				{
					// The Livery selector finds its own bonus marker and starts it black, the same
					// tint OnDeselect uses.
					BonusCompleteImage	= transform.Find("BonusComplete").GetComponent<Image>();
					BonusCompleteImage.color = ColorsConstants.HueColourValue(ColorsConstants.HueColorNames.Black_Color); //set to black on spawn

					stringList = CarManager.GetLiveryForCarStrings();

					// Each generic livery texture is loaded for the selected car only to confirm
					// it exists; a missing one throws before the selector is shown.
					foreach (string textureName in LiveryManager.GenericTextures)
					{
						AddCarTextureToRawImageList("Prefabs/Cars/", "/Liveries/" + textureName, GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar);
					}
					// UpdateIndexOfLivery replaces index with the chosen car's stored livery, which
					// UpdateTextures then shows.
					UpdateIndexOfLivery();
					UpdateTextures();
					// Sets the livery loop bound; this case never uses stringList.Count, so the
					// bound comes from the bonus state alone.
					UpdateLiveryBonus();
					break;
				}
			default:
				Debug.LogError("Unknown SettingsType: " + settingsType.ToString());
				break;
		}

		//update the texture list to be an appropriate size
		spriteListLength = SpriteList.Count;

		// Refreshes the shown option, then stores the index in CarManager for this selector type.
		UpdateOptionTextAndArrows();
		Save ();
	}

	/// <summary>
	/// Looks the chooser up by object name only while unset, so repeated Init calls reuse it.
	/// </summary>
	private void FindCarChooser()
	{
		if (carChooserManager == null)
		{
			carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();
		}
	}

	private void FindButtons()
	{
		if (CarButton == null)
		{
			CarButton = transform.parent.Find("Car (Selectable)").GetComponent<CustomButtonCars>();
		}

		if (LiveryButton == null)
		{
			LiveryButton = transform.parent.Find("Livery (Selectable)").GetComponent<CustomButtonCars>();
		}
	}

	/// <summary>
	/// Loads a sprite at path + prefab name + pathEnd and appends it to SpriteList; a failed load
	/// throws instead of adding null.
	/// </summary>
	private void AddCarImageToSpriteList(string path, string pathEnd, Car c)
	{
		Sprite objectToAdd = Resources.Load<Sprite>(path + c.prefabName + pathEnd);
		if (objectToAdd == null)
		{
			throw new System.Exception("Sprite is null at path: " + path + c.prefabName + pathEnd);
		}
		else
		{
			SpriteList.Add(objectToAdd);
		}
	}

	/// <summary>
	/// Builds the same path shape but keeps nothing; it only throws when the load fails.
	/// </summary>
	private void AddCarTextureToRawImageList(string path, string pathEnd, Car c)
	{
		Texture objectToAdd = Resources.Load<Texture>(path + c.prefabName + pathEnd);
		if (objectToAdd == null)
		{
			throw new System.Exception("RawImage is null at path: " + path + c.prefabName + pathEnd);
		}
	}

	/// <summary>
	/// Saves this selector's choice and clears the EventSystem selection, then starts the mode:
	/// free roam loads its map, each listed rally mode loads its first stage, and any other mode
	/// does nothing.
	/// </summary>
	public void BeginEvent()
	{
		Save();

		EventSystem.current.SetSelectedGameObject(null);

		if(GameModeManager.GameMode == GameModeManager.GAME_MODES.FREEROAM)
		{
			GameModeManager.FreeroamManager.LoadFreeRoam();
		}
		else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CAREER)
		{
			GameModeManager.RallyManager.LoadFirstStage();
		}
		else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.CUSTOM || GameModeManager.GameMode == GameModeManager.GAME_MODES.TIME_ATTACK)
		{
			GameModeManager.RallyManager.LoadFirstStage();
		}
		else if(GameModeManager.GameMode == GameModeManager.GAME_MODES.DAILY || GameModeManager.GameMode == GameModeManager.GAME_MODES.WEEKLY)
		{
			GameModeManager.RallyManager.LoadFirstStage();
		}
	}

	/// <summary>
	/// The Car selector resolves its car from the current class list by its own index, the Livery
	/// selector by the Car selector's index. The Class selector gets null; the callers here only
	/// reach this from the Car or Livery selector.
	/// </summary>
	Car GetCurrentCar()
	{
		switch (settingsType)
		{
			case CarSettingsType.Car:
				return CarManager.GetCurrentCarsListForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass)[index];
			case CarSettingsType.Livery:
				return CarManager.GetCurrentCarsListForClass(GameModeManager.GetSeasonDataCurrentGameMode().CarClass)[CarButton.index];
		}
		return null;
	}

    private bool IsCurrentCarUnlocked()
    {
        return GetCurrentCar().carStats.IsUnlocked;
    }

	private bool IsCurrentCarBonusUnlocked()
	{
		return GetCurrentCar().carStats.IsBonusUnlocked;
	}

    /// <summary>
    /// Shows either the spec panel, filled from the current car, or the locked panel with an unlock
    /// hint built from two localized terms around YearUnlocked; exactly one panel is active
    /// afterwards.
    /// </summary>
    void UpdateCarSpecs()
    {
		Car CurrentCar = GetCurrentCar();

		if (IsCurrentCarUnlocked())
		{
			UpdateCarPerformance(CurrentCar);
			UpdateCarStats(CurrentCar);
			UpdateCarHistory(CurrentCar);

			CarStatsGameObject.SetActive(true);
			LockedInfoGameobject.SetActive(false);
		}
		else
		{
			LockedInfoGameobject.SetActive(true);
			CarStatsGameObject.SetActive(false);

			UnlockRequirementsText.text = ScriptLocalization.complete + " " +	CurrentCar.carStats.YearUnlocked + " " + ScriptLocalization.in_career_mode;
		}
    }

	/// <summary>
	/// Sets the last reachable livery index: 6 (indices 0 to 6) when the current car and its bonus
	/// are both unlocked, otherwise 5, and shows the bonus marker only in the first case. Other
	/// selector types are left unchanged.
	/// </summary>
	void UpdateLiveryBonus()
	{
		if(settingsType == CarSettingsType.Livery)
		{
			if(IsCurrentCarUnlocked())
			{
				if(IsCurrentCarBonusUnlocked())
				{
					stringListLength = 6;

					BonusCompleteImage.enabled = true; //set visible for any car

				}
				else
				{
					stringListLength = 5;
					BonusCompleteImage.enabled = false;

				}
			}
			else
			{
				stringListLength = 5;
				BonusCompleteImage.enabled = false;

			}
		}
	}

    /// <summary>
    /// Lower-cases each value; the transmission line is gears, the localized speed word, then the
    /// transmission type, so Gears 5 gives "5 " + speed + " " + transmission.
    /// </summary>
    void UpdateCarPerformance(Car CurrentCar)
    {
        if(settingsType == CarSettingsType.Car)
        {
			EngineText.text 		= CurrentCar.carStats.Engine.ToString().ToLower();
			AspirationText.text 	= CurrentCar.carStats.GetAspirationStringLocalized().ToLower();
			TransmissionText.text 	= CurrentCar.carStats.Gears + " " + ScriptLocalization.speed.ToLower() + " " + CurrentCar.carStats.Transmission.ToString().ToLower();
			
        }
    }

    void UpdateCarStats(Car CurrentCar)
    {
		// Setting value 0 means miles; the odometer stat is divided by 1000 to get kilometres
		// first. Example: a stat of 16093 gives 16.093 km, about 9.9996 miles, shown as "10" since
		// n0 rounds to a whole number with group separators.
		if(SaveGame.GetInt(SaveConstants.SETTINGS_SPEED_UNITS, SettingsDefaultValues.SPEEDUNITS) == 0)
		{
			OdoText.text = MathUtilities.ConvertKilometresToMiles(Platform.Get().GetIntStat(CurrentCar.carStats.StatsOdometer) / 1000f).ToString("n0") + " " + ScriptLocalization.miles;
		}
		else
		{
			OdoText.text = ((Platform.Get().GetIntStat(CurrentCar.carStats.StatsOdometer)) /1000f).ToString("n0") + " km";
		}

		EventsText.text = Platform.Get().GetIntStat(CurrentCar.carStats.StatsEvents).ToString();
		PodiumsText.text = Platform.Get().GetIntStat(CurrentCar.carStats.StatsPodiums).ToString();
    }

    void UpdateCarHistory(Car CurrentCar)
    {
		CarHistoryText.text = CurrentCar.carStats.GetLoreStringLocalized();
		
		string countryCode;

		// Maps the car's country to a localized country name, which CountryCodes turns into the
		// file name of the flag sprite under Sprites/CountryFlags. An unlisted country or a null
		// code throws.
		switch (CurrentCar.carStats.Country) //get short country code
		{
			case CarSpecs.Country.FRANCE:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_France);
				break;
			case CarSpecs.Country.ITALY:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_Italy);
				break;
			case CarSpecs.Country.AMERICA:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_United_States);
				break;
			case CarSpecs.Country.GERMANY:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_Germany);
				break;
			case CarSpecs.Country.RUSSIA:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_Russian_Federation);
				break;
			case CarSpecs.Country.ENGLAND:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_United_Kingdom);
				break;
			case CarSpecs.Country.SWEDEN:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_Sweden);
				break;
			case CarSpecs.Country.JAPAN:
				countryCode = CountryCodes.GetValueFromKey(ScriptLocalization.Country_Japan);
				break;
			default:
				throw new System.Exception("unknown car country");

		}

		if (countryCode != null) //load flag sprite
		{
			CarCountryImage.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + countryCode);
		}
		else
		{
			throw new System.Exception("unknown car country path");
		}

	}

	/// <summary>
	/// Pushes the current index into the scene. Class selects the first car of GROUP_2 (index 0) or
	/// GROUP_B, saves and re-runs Init on the Car and Livery selectors so their lists follow the
	/// new class. Car swaps the shown car and has the Livery selector reload that car's stored
	/// livery index. Livery builds the texture path from the selected car's prefab name and the
	/// generic texture at index.
	/// </summary>
	private void UpdateTextures()
	{
		switch (settingsType)
		{
			case CarSettingsType.Class:
			{
					if (index == 0)
					{
						carChooserManager.SelectCarInClass(Car.CarClass.GROUP_2, 0);
					}
					else
					{
						carChooserManager.SelectCarInClass(Car.CarClass.GROUP_B, 0);
					}

					Save();
					CarButton.Init();
					LiveryButton.Init();
					break;
			}
			case CarSettingsType.Car:
			{
					carChooserManager.ChangeCar(index);
					LiveryButton.UpdateIndexOfLivery();
					break;
			}
			case CarSettingsType.Livery:
			{
					string livery = "Prefabs/Cars/" + GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.prefabName + "/Liveries/" + LiveryManager.GenericTextures[index];

					carChooserManager.ChangeLivery(index, livery);
					break;
			}
		}
	}

	//Updates the string index to the current car livery (used by car chooser nav)
	public void UpdateIndexOfLivery()
	{
		// Only the Livery selector changes; other types ignore the call, so callers need not check
		// the type.
		if (settingsType == CarSettingsType.Livery)
		{
			index = carChooserManager.GetLiveryIndexOfCurrentSelectedCar();
			UpdateOptionTextAndArrows();
		}
	}

	/// <summary>
	/// Releases the car chooser: with the career season dashboard in the panel stack only the
	/// camera zooms out, otherwise the chooser is uninitialised. FindCarChooser runs first in case
	/// Init never did.
	/// </summary>
	public void UnInitCarChooserManager()
	{
		FindCarChooser(); //ensure we have a ref

		if (GameEntryPoint.PanelManager.isCareerSeasonDashboardInStack()) 
		{
			carChooserManager.CameraMover.ZoomOut(false);
		}
		else
		{
			carChooserManager.UnInitForCarChooser();
		}
	}

	/// <summary>
	/// Guards the random loop in RandomizeCarOrLivery. With a single car it is true when that car
	/// is unlocked. Example: three cars where only the current one is unlocked gives false, so no
	/// new pick is tried.
	/// </summary>
	private bool CheckAnyUnlockedCarInClass()
	{
		var cars = CarManager.GetCurrentCarsListForClass(GetCurrentCar().carClass);
		for (int i = 0; i < cars.Count; i++)
		{
			//with more than one car, another unlocked car is needed for the random pick to move on
			if (cars[i].carStats.IsUnlocked && (i != index || cars.Count <= 1))
			{
				return true; //break out
			}
		}

		return false;
	}

	/// <summary>
	/// Class hands off to the Car selector; Car picks a different unlocked car and then randomises
	/// its livery; Livery picks a different livery within the current bonus range.
	/// </summary>
	public void RandomizeCarOrLivery()
	{
		int previousIndex = index;
		switch(settingsType)
		{
			case CarSettingsType.Class:
			{
				//Randomize Car
				CarButton.RandomizeCarOrLivery();
				break;
			}
			case CarSettingsType.Car:
			{
				//Randomize Car

				//First check to see if there is anything unlocked
				if (CheckAnyUnlockedCarInClass()) //when no cars are unlocked this would infinite loop
				{
					// Loops until index changes: a locked pick is reverted, and a pick equal to
					// the current index also leaves previousIndex == index, so both retry.
					while (previousIndex == index)
					{
						//if there is only one car then set and do not generate a random number
						if (CarManager.GetCurrentCarsListForClass(GetCurrentCar().carClass).Count <= 1) // there is only one car in this class ie. one car!
						{
							LiveryButton.RandomizeCarOrLivery();
							UpdateOptionTextAndArrows();
							return;
						}
						else //there are more than 1 cars in this class
						{
							// Random.Range with ints excludes the upper bound, so this picks from
							// 0 to stringListLength, every car in the list.
							index = UnityEngine.Random.Range(0, (stringListLength + 1)); //generate a new random car

							//Then check the car, is it locked?
							if (!CarManager.GetCurrentCarsListForClass(GetCurrentCar().carClass)[index].carStats.IsUnlocked)
							{
								index = previousIndex; //revert back to the original value (loop again)
							}
						}
					}
				}
				//when the player has no cars unlocked, no loop

				SaveCarToCarManager();
				carChooserManager.ChangeCar(index);
				LiveryButton.RandomizeCarOrLivery();
					
				UpdateOptionTextAndArrows();
				UpdateCarSpecs();
				break;
			}
			case CarSettingsType.Livery:
			{
				UpdateLiveryBonus(); //update if the current car has the special livery to be unlocked

				//Randomize Livery
				while(previousIndex == index)
					index = UnityEngine.Random.Range(0, (stringListLength + 1));

				SaveLiveryToCarManager();

				UpdateTextures();
				// Reads the index back from the chooser so the shown option matches what it
				// applied.
				UpdateIndexOfLivery();
				UpdateOptionTextAndArrows();

				break;
			}
		}
	}

	public void Save()
	{
		switch (settingsType)
		{
			case CarSettingsType.Class:
				CarManager.SetChosenClass(index);
				break;
			case CarSettingsType.Car:
				SaveCarToCarManager();
				break;
			case CarSettingsType.Livery:
				SaveLiveryToCarManager();
				break;
		}
	}

	/// <summary>
	/// Only the Livery selector writes here; any other type just logs an error.
	/// </summary>
	private void SaveLiveryToCarManager()
	{
		switch (settingsType)
		{
			case CarSettingsType.Livery:
				CarManager.SetChosenLivery(index);
				break;
			default:
				print("ERROR: wrong settings type");
				break;
		}
	}

	/// <summary>
	/// Also stores a class choice when called from the Class selector; the Livery type writes
	/// nothing here.
	/// </summary>
	private void SaveCarToCarManager()
	{
		switch (settingsType)
		{
			case CarSettingsType.Class:
				CarManager.SetChosenClass(index);
				break;
			case CarSettingsType.Car:
				CarManager.SetChosenCar(index);
			break;
		}
	}

	/// <summary>
	/// Tints the bonus marker with the selected colour while focused; skipped when the marker is
	/// missing or hidden.
	/// </summary>
	public override void OnSelect(BaseEventData eventData)
	{
		base.OnSelect(eventData);

		if (BonusCompleteImage != null && BonusCompleteImage.enabled == true) 
		{
			BonusCompleteImage.color = ColorsConstants.HueColourValue (ColorsConstants.HueColorNames.Selected_Color);
		}
	}

	public override void OnDeselect(BaseEventData eventData)
	{
		base.OnDeselect(eventData);

		if (BonusCompleteImage != null && BonusCompleteImage.enabled == true) 
		{
			BonusCompleteImage.color = ColorsConstants.HueColourValue (ColorsConstants.HueColorNames.Black_Color);
		}
	}

	/// <summary>
	/// The livery bound is refreshed before the base step so that step sees the current car's bonus
	/// range. On a reported change the scene and save follow; a car change also plays its sound,
	/// refreshes specs and resets the Livery selector's bonus range for the new car. Always returns
	/// false.
	/// </summary>
	public override bool DoLeftSelectedEvent()
	{
		if(settingsType == CarSettingsType.Livery)
			UpdateLiveryBonus();

		if (base.DoLeftSelectedEvent())
		{
			UpdateTextures();
			Save();

			if (settingsType == CarSettingsType.Car)
			{
				AudioController.Play(AudioItemIDConstants.Car_Woosh);
				UpdateCarSpecs();

				LiveryButton.UpdateLiveryBonus();
			}
			else if (settingsType == CarSettingsType.Livery)
			{
				AudioController.Play(AudioItemIDConstants.Change_Livery);
			}
		}
		return false;
	}

	/// <summary>
	/// Same flow as DoLeftSelectedEvent for the right step.
	/// </summary>
	public override bool DoRightSelectedEvent()
	{
		if(settingsType == CarSettingsType.Livery)
			UpdateLiveryBonus();

		if (base.DoRightSelectedEvent())
		{
			UpdateTextures();
			Save();

			if (settingsType == CarSettingsType.Car)
			{
				AudioController.Play(AudioItemIDConstants.Car_Woosh);
				UpdateCarSpecs();
				LiveryButton.UpdateLiveryBonus();
				
			}
			else if (settingsType == CarSettingsType.Livery)
			{
				AudioController.Play(AudioItemIDConstants.Change_Livery);
			}
		}
		return false;
	}

	void IControllerEventHandler.LeftSelectedEvent()
	{
		DoLeftSelectedEvent();
	}

	void IControllerEventHandler.RightSelectedEvent()
	{
		DoRightSelectedEvent();
	}

	/// <summary>
	/// Shuffle from any selector reaches the Car selector's randomiser: Class forwards through
	/// RandomizeCarOrLivery and Livery calls CarButton directly, so the car and then its livery are
	/// randomised.
	/// </summary>
	void IControllerEventHandler.ShuffleButtonEvent()
	{
		switch (settingsType)
		{
			case CarSettingsType.Class:
				RandomizeCarOrLivery();
				break;
			case CarSettingsType.Car:
				RandomizeCarOrLivery();
				break;
			case CarSettingsType.Livery:
				CarButton.RandomizeCarOrLivery();
				break;
		}
	}
}
