/*
 * Builds a fixed roster of computer-controlled rally drivers, each paired with the car classes
 * they can appear in, and hands out drivers for a requested class. Init fills two static lists:
 * class drivers with fixed car-and-class entries, and generic wildcard drivers. Both lists start
 * null, so Init must run before any lookup. GetRandomDrivers repeatedly asks
 * GetRandomDriverForClass for one driver and keeps only objects it has not already picked. A class
 * driver is returned as stored, while a wildcard driver is a shared object whose country and car
 * are overwritten each time it is drawn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;

/// <summary>
/// Holds only static state, so every caller shares the same two lists and the same driver objects.
/// </summary>
public class AiDriverProfiles
{
	/// <summary>
	/// Generic drivers used when no class driver fits. They are built with no car entries, so
	/// carAndClasses stays null until GetRandomDriverForClass assigns one.
	/// </summary>
	private static List<Ai_Driver> wildcardDrivers;
	/// <summary>
	/// Drivers with fixed car-and-class entries. GetRandomDriverForClass shuffles this list in
	/// place on every call, so its order is not stable between calls.
	/// </summary>
	private static List<Ai_Driver> classDrivers;

	/// <summary>
	/// Collects numDrivers distinct driver objects for one class. Ai_Driver defines no Equals, so
	/// List.Contains compares references. Two separate entries with the same name therefore count
	/// as different drivers, while a second draw of the same wildcard object is rejected. With
	/// numDrivers of zero or less the loop is skipped and an empty list is returned.
	/// </summary>
	public static List<Ai_Driver> GetRandomDrivers (int numDrivers, Car.CarClass carClass) {
		
		int driversFound = 0;

		List<Ai_Driver> chosenDrivers = new List<Ai_Driver>();

        // The loop ends only once numDrivers different objects have been collected; a repeated
        // draw adds nothing and just leads to another draw. For numDrivers 3, draws A, B, A, C
        // give [A, B, C] after four passes.
        while (driversFound < numDrivers){

			// Each draw reshuffles the class list and may rewrite a wildcard's country and car. A
			// wildcard already in chosenDrivers can therefore have those fields changed by a later
			// draw that returns the same object.
			Ai_Driver chosenDriver = GetRandomDriverForClass(carClass);
			
            if(!chosenDrivers.Contains(chosenDriver)){

				chosenDrivers.Add(chosenDriver);
				driversFound ++;

                if(driversFound == numDrivers){

					break;

                }

            }
        }

		// Drivers appear in the order they were first drawn.
		return chosenDrivers;

	}

	/// <summary>
	/// Returns either the first class driver, in freshly shuffled order, that lists the requested
	/// class, or a wildcard given a country and a car for that class. Callers receive the stored
	/// object itself, so changes made to it are seen by every later caller.
	/// </summary>
	public static Ai_Driver GetRandomDriverForClass (Car.CarClass carClass){

		//shuffle the class driver list
		classDrivers.Shuffle();

		// Only these seven classes search the class roster; any other class, such as BONUS_VANS,
		// goes straight to a wildcard. Sam archer's van entry is therefore never matched.
		// BONUS_DAKAR is searched, but no class driver lists it, so it also always ends with a
		// wildcard.
		if(carClass == Car.CarClass.GROUP_2 || carClass == Car.CarClass.GROUP_3 || carClass == Car.CarClass.BONUS_DAKAR || carClass == Car.CarClass.GROUP_4 || carClass == Car.CarClass.GROUP_B || carClass == Car.CarClass.GROUP_S || carClass == Car.CarClass.GROUP_A){

	        // Because the scan follows list order after the shuffle, the result is whichever
	        // qualifying driver the shuffle placed earliest. For GROUP_S, candidates include
	        // markku alin, walter roll and timo salo.
	        foreach (Ai_Driver driver in classDrivers)
	        {
	            // A driver with several entries for the requested class, such as walter roll with
	            // two GROUP_B cars, is returned once; which of those cars is driven is not decided
	            // here.
	            foreach (Ai_CarInClasses carAndClasses in driver.carAndClasses)
	            {
	                if(carAndClasses.carClass == carClass){

						//return the driver
						return driver;

	                }
	            }
	        }

		}

		//else if no driver was found, just return a random driver
		Ai_Driver chosenDriver = wildcardDrivers[UnityEngine.Random.Range(0, wildcardDrivers.Count)];

		//assign a random country
		chosenDriver.countryName= CountryCodes.GetRandomCountry();

		//assign a random car
		chosenDriver.carAndClasses = new Ai_CarInClasses[]{new Ai_CarInClasses(CarManager.GetRandomCarNameForClass(carClass), carClass)};

		// The wildcard index comes from the int overload of UnityEngine.Random.Range, whose upper
		// bound is exclusive, so any index from 0 to Count - 1 can be picked. countryName and
		// carAndClasses are overwritten on the stored object. A wildcard drawn twice therefore
		// keeps only the latest random country and a single-entry car array for the latest class.
		return chosenDriver ;

	}

	/// <summary>
	/// Rebuilds both rosters from scratch, discarding earlier lists and any changes made to
	/// wildcards. It needs a current game mode with a selected car, because the final loop reads
	/// that car.
	/// </summary>
	public static void Init(){

		//wildcard drivers
		wildcardDrivers = new List<Ai_Driver> ();
		classDrivers = new List<Ai_Driver> ();


		// The country given here lasts only until the wildcard is first drawn, since the fallback
		// path replaces it. renato falco also appears in the class list as a separate object.
		wildcardDrivers.Add (new Ai_Driver ("john galt", ScriptLocalization.Country_United_States, null));
		wildcardDrivers.Add (new Ai_Driver ("tom brenner", ScriptLocalization.Country_Australia, null));
		wildcardDrivers.Add (new Ai_Driver ("dale morrow", ScriptLocalization.Country_United_Kingdom, null));
		wildcardDrivers.Add (new Ai_Driver ("dagny taggart", ScriptLocalization.Country_United_States, null));
		wildcardDrivers.Add (new Ai_Driver ("renato falco", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("gabor szilvas", ScriptLocalization.Country_Hungary, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder2", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder3", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder4", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder5", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder6", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder7", ScriptLocalization.Country_Brazil, null));
		wildcardDrivers.Add (new Ai_Driver ("placeholder8", ScriptLocalization.Country_Brazil, null));
		
		

		// A class driver qualifies for a class if any of its pairs has that class. The country
		// term goes through the Ai_Driver constructor, so the stored countryName is the value
		// CountryCodes maps it to.
		classDrivers.Add (new Ai_Driver ("paddy kirkhop", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Mini", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("eric snake", ScriptLocalization.Country_Latvia, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Alpine", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("anna hollweg", ScriptLocalization.Country_Switzerland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_2002", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("stefan hollweg", ScriptLocalization.Country_Switzerland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_2002", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("pablo serrano", ScriptLocalization.Country_Spain, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_2002", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("celine roux", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Alpine", Car.CarClass.GROUP_2) }));
		classDrivers.Add (new Ai_Driver ("sam archer", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Escort_V2", Car.CarClass.GROUP_3), new Ai_CarInClasses ("sunshine supervan", Car.CarClass.BONUS_VANS) }));
		classDrivers.Add (new Ai_Driver ("sandro manuri", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Stratos", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("roger clerkson", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Escort_V2", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("fulvio becholli", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("kyosti hamala", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Escort_V2", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("jean claude", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Porsche_911_70", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("louis marchand", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_F308", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("brad cooley", ScriptLocalization.Country_United_States, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_RX3", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("oleg baranek", ScriptLocalization.Country_United_States, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Porsche_911_70", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("renato falco", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Porsche_911_70", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("nora belmont", ScriptLocalization.Country_United_States, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_F308", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("yu", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_RX3", Car.CarClass.GROUP_3) }));
		classDrivers.Add (new Ai_Driver ("franz woltmun", ScriptLocalization.Country_Austria, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Renault5", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("domingo de mitta", ScriptLocalization.Country_Uruguay, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_M1", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("carlos toringo", ScriptLocalization.Country_Portugal, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_M3", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("vaclav blenho", ScriptLocalization.Country_Czech_Republic, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_M3", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("nikos petridis", ScriptLocalization.Country_Greece, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_RS500", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("ricky bobby", ScriptLocalization.Country_United_States, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_RS500", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("takumi fujowira", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("keiichi tsiyachu", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("kunimitsu tashakshi", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		// This second takumi fujowira is a separate object from the one above, so both can appear
		// in the same GetRandomDrivers result.
		classDrivers.Add (new Ai_Driver ("takumi fujowira", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("daigo santos", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("soren tilsson", ScriptLocalization.Country_Sweden, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_240", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("ebba lundgren", ScriptLocalization.Country_Sweden, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_240", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("dmitro havryl", ScriptLocalization.Country_Ukraine, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_M3", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("kevin holt", ScriptLocalization.Country_Canada, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("owen tait", ScriptLocalization.Country_New_Zealand, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_205", Car.CarClass.GROUP_B) }));
		// A driver with several pairs can be returned for any of its classes. markku alin, for
		// instance, qualifies for GROUP_2, GROUP_3, GROUP_B, GROUP_S and GROUP_A.
		classDrivers.Add (new Ai_Driver ("markku alin", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Escort_V1", Car.CarClass.GROUP_2), new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_037", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_S4", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_LanciaECV2", Car.CarClass.GROUP_S), new Ai_CarInClasses ("Car_Deltona", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("michele moutun", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Alpine", Car.CarClass.GROUP_2), new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_A1", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_S1E2", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_Quattro_RS002", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("juha kankkula", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Celica", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_MR2", Car.CarClass.GROUP_S), new Ai_CarInClasses ("Car_Celica185", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("walter roll", ScriptLocalization.Country_Germany, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_S1E2", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_Quattro_v3", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_Quattro_RS002", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("stig bloomist", ScriptLocalization.Country_Sweden, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_A1", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_S1E2", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_Quattro_RS002", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("hannu mikko", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Escort_V1", Car.CarClass.GROUP_2), new Ai_CarInClasses ("Car_A1", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_S1E2", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_Quattro_RS002", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("attilio beggeta", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Stratos", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_037", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_LanciaECV1", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("bjorn gardewald", ScriptLocalization.Country_Sweden, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Porsche_911_60", Car.CarClass.GROUP_2), new Ai_CarInClasses ("Car_Stratos", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_Celica", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_MR2", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("ari vanhanen", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_S4", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_LanciaECV2", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("timo salo", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Fiat_131", Car.CarClass.GROUP_3), new Ai_CarInClasses ("Car_205", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_405", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("colin mcrey", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_WRX", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("tommi makela", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("carlos saints", ScriptLocalization.Country_Spain, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Cosworth", Car.CarClass.GROUP_A) }));
		
		classDrivers.Add (new Ai_Driver ("miki baisano", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_037", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_S4", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_LanciaECV2", Car.CarClass.GROUP_S), new Ai_CarInClasses ("Car_Deltona", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("didier aurora", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Deltona", Car.CarClass.GROUP_A), new Ai_CarInClasses ("Car_Celica185", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("henri toivola", ScriptLocalization.Country_Finland, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_S4", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_LanciaECV2", Car.CarClass.GROUP_S) }));
		// dune casu qualifies for GROUP_B and GROUP_4.
		classDrivers.Add (new Ai_Driver ("dune casu", ScriptLocalization.Country_Canada, new Ai_CarInClasses[] { new Ai_CarInClasses ("Bonus_LtVanLow_B", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_AE86", Car.CarClass.GROUP_4) }));
		classDrivers.Add (new Ai_Driver ("mathie mathieus", ScriptLocalization.Country_Brazil, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_RS200", Car.CarClass.GROUP_B), new Ai_CarInClasses ("Car_RX7S", Car.CarClass.GROUP_S) }));
		classDrivers.Add (new Ai_Driver ("richard fueogo", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_WRX", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("neil porto", ScriptLocalization.Country_Australia, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Cosworth", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("yoshihiro kakotoa", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("yoshio fumijoto", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("bruno theri", ScriptLocalization.Country_Belgium, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Cosworth", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("dandy ramukuna", ScriptLocalization.Country_Indonesia, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Cosworth", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("kenneth sorikkson", ScriptLocalization.Country_Sweden, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_WRX", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("kenjiro shokuzino", ScriptLocalization.Country_Japan, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));

		classDrivers.Add (new Ai_Driver ("ian doncun", ScriptLocalization.Country_South_Africa, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("gilberto panzzilo", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Evo6", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("gianfranco conica", ScriptLocalization.Country_Italy, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Cosworth", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("jorge regaldo", ScriptLocalization.Country_Argentina, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Deltona", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("yves lebout", ScriptLocalization.Country_France, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_Deltona", Car.CarClass.GROUP_A) }));
		classDrivers.Add (new Ai_Driver ("ryan colby", ScriptLocalization.Country_United_Kingdom, new Ai_CarInClasses[] { new Ai_CarInClasses ("Car_240", Car.CarClass.GROUP_4), new Ai_CarInClasses ("Car_Celica185", Car.CarClass.GROUP_A) }));



        // After the roster is built, every car entry of every class driver is given the same
        // carName. That name is derived from the prefab name of the car selected in the current
        // game mode's season data, so only the carClass values set in the table above survive.
        // Wildcards are not touched, because their car arrays are still null at this point.
        foreach(Ai_Driver driver in classDrivers){

            foreach (Ai_CarInClasses carInClass in driver.carAndClasses)
            {

                // The lookup and name conversion run once per entry, so all entries get the same
                // name as long as the selected car does not change during Init.
                carInClass.carName = CarManager.GetCarNameFromPrefabName(GameModeManager.GetSeasonDataCurrentGameMode().SelectedCar.name);

            }

        }

    }

	/// <summary>
	/// One AI driver record, shared by reference among all callers. Its public fields are rewritten
	/// by GetRandomDriverForClass for wildcards and by Init for car names.
	/// </summary>
	public class Ai_Driver{
		
		public string name;
		/// <summary>
		/// Set from CountryCodes.GetValueFromKey in the constructor, and from
		/// CountryCodes.GetRandomCountry whenever a wildcard is drawn.
		/// </summary>
		public string countryName;
		/// <summary>
		/// Null for wildcard drivers until their first draw; for class drivers it decides which
		/// classes the driver can be picked for.
		/// </summary>
		public Ai_CarInClasses[] carAndClasses;

		public Ai_Driver(string name, string countryName, Ai_CarInClasses[] carAndClasses){
			
			this.name = name;
			// The argument is a ScriptLocalization country term, stored only after
			// CountryCodes.GetValueFromKey maps it.
			this.countryName = CountryCodes.GetValueFromKey(countryName);
			// The array is stored as passed in, so the array built in Init is the same one Init's
			// final loop later edits.
			this.carAndClasses = carAndClasses;

		}
	}

	/// <summary>
	/// Pairs a car name with the class it is raced in. carName is public and is overwritten by Init
	/// for every class driver.
	/// </summary>
	public class Ai_CarInClasses{
		public string carName;
		/// <summary>
		/// The only field GetRandomDriverForClass compares against the requested class.
		/// </summary>
		public Car.CarClass carClass;

		public Ai_CarInClasses(string carName, Car.CarClass carClass){
			
			this.carName = carName;

			this.carClass = carClass;

		}
	}
}
