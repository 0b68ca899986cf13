/*
 * Holds the seven UI references that make up one row of a results table. It can blank the row by
 * clearing every text and hiding the country flag.
 */
using System;
using I2.Loc;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

using Random = UnityEngine.Random;

[Serializable]
public class StageEntry
{
	public StageEntry(Text Rank, Image Country, Text Name, Text Car, Text Time, Text TimeGap, Text Notes)
	{
		this.Rank = Rank;
		this.Name = Name;
		this.Country = Country;
		this.Car = Car;
		this.Time = Time;
		this.TimeGap = TimeGap;
		this.Notes = Notes;
	}

	public void MakeBlank()
	{
		Rank.text = Name.text = Car.text = TimeGap.text = Notes.text = Time.text = string.Empty;
		Country.enabled = false;
	}

	public Text		Rank;
	public Image	Country;
	public Text		Name;
	public Text		Car;
	public Text		Time;
	public Text		TimeGap;
	public Text		Notes;
}
